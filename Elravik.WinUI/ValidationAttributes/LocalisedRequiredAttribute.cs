/*
 * Fails a null value, a non-string value or an empty string with a localised message looked up by
 * resource key; any other string passes, even one of only whitespace.
 */
using Elravik.WinUI.Interfaces.Services;
using Elravik.Ioc.Services;
using Microsoft.Extensions.DependencyInjection;
using System.ComponentModel.DataAnnotations;

namespace Elravik.WinUI.ValidationAttributes;
public class LocalisedRequiredAttribute : ValidationAttribute
{
    private readonly ILocalisationService localisationService;
    private readonly string errorResourceKey;

    public LocalisedRequiredAttribute(string errorResourceKey)
    {
        this.errorResourceKey = errorResourceKey;
        // Resolved once when the attribute is built, so the container must be set up before then.
        localisationService = IocService.Services.GetService<ILocalisationService>();
    }

    protected override ValidationResult IsValid(object value, ValidationContext validationContext)
    {

        string property = value as string;
        return !string.IsNullOrEmpty(property)
            ? ValidationResult.Success
            : new ValidationResult(localisationService.GetResourceString(errorResourceKey));

    }
}
