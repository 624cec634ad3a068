/*
 * Passes a string at least a minimum long and otherwise fails with a localised message looked up
 * by resource key.
 */
using Elravik.WinUI.Interfaces.Services;
using Elravik.Ioc.Services;
using Microsoft.Extensions.DependencyInjection;
using System.ComponentModel.DataAnnotations;

namespace Elravik.WinUI.ValidationAttributes;
public sealed class LocalisedMinLengthAttribute : ValidationAttribute
{
    private readonly ILocalisationService localisationService;
    private readonly string errorResourceKey;
    private readonly int minLength;

    public LocalisedMinLengthAttribute(int minLength, string errorResourceKey)
    {
        this.errorResourceKey = errorResourceKey;
        this.minLength = minLength;
        // The service is resolved from the container when the attribute is built, so the container
        // must be set up before then.
        localisationService = IocService.Services.GetService<ILocalisationService>();
    }

    protected override ValidationResult IsValid(object value, ValidationContext validationContext)
    {
        string property = value as string;

        // Null and non-string values count as length 0, so they fail whenever minLength is above
        // 0; with minLength 3, "abc" passes and "ab" fails.
        return (property?.Length ?? 0) >= minLength
            ? ValidationResult.Success
            : new ValidationResult(localisationService.GetResourceString(errorResourceKey));

    }
}
