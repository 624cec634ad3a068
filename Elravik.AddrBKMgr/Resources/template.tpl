{
  "RadioIdFields": [
    {
      "Name": "RadioId"
    }
  ],
  "RadioIdMaxLength": 5,
  "RadioIdRestrictLength": false,
  "RadioIdIncludeEllipsis": false,
  "RadioIdFieldSeperator": " ",
  "CallsignFields": [
    {
      "Name": "Callsign"
    }
  ],
  "CallsignMaxLength": 5,
  "CallsignRestrictLength": false,
  "CallsignIncludeEllipsis": false,
  "CallsignFieldSeperator": " ",
  "FirstNameFields": [
    {
      "Name": "FirstName"
    }
  ],
  "FirstNameMaxLength": 5,
  "FirstNameRestrictLength": false,
  "FirstNameIncludeEllipsis": false,
  "FirstNameFieldSeperator": " ",
  "LastNameFields": [
    {
      "Name": "LastName"
    }
  ],
  "LastNameMaxLength": 5,
  "LastNameRestrictLength": false,
  "LastNameIncludeEllipsis": false,
  "LastNameFieldSeperator": " ",
  "CityFields": [
    {
      "Name": "City"
    }
  ],
  "CityMaxLength": 5,
  "CityRestrictLength": false,
  "CityIncludeEllipsis": false,
  "CityFieldSeperator": " ",
  "StateFields": [
    {
      "Name": "State"
    }
  ],
  "StateMaxLength": 5,
  "StateRestrictLength": false,
  "StateIncludeEllipsis": false,
  "StateFieldSeperator": " ",
  "CountryFields": [
    {
      "Name": "Country"
    }
  ],
  "CountryMaxLength": 5,
  "CountryRestrictLength": false,
  "CountryIncludeEllipsis": false,
  "CountryFieldSeperator": " ",
  "ReplaceStrings": []
}
