/*
 * Passes a string no longer than a maximum and otherwise fails with a localised message looked up
 * by resource key.
 */
using Elravik.WinUI.Interfaces.Services;
using Elravik.Ioc.Services;
using Microsoft.Extensions.DependencyInjection;
using System.ComponentModel.DataAnnotations;

namespace Elravik.WinUI.ValidationAttributes;
public sealed class LocalisedMaxLengthAttribute : ValidationAttribute
{
    private readonly ILocalisationService localisationService;
    private readonly string errorResourceKey;
    private readonly int maxLength;

    public LocalisedMaxLengthAttribute(int maxLength, string errorResourceKey)
    {
        this.errorResourceKey = errorResourceKey;
        this.maxLength = maxLength;
        // The service is resolved from the container when the attribute is built, so the container
        // must be set up before then.
        localisationService = IocService.Services.GetService<ILocalisationService>();
    }

    protected override ValidationResult IsValid(object value, ValidationContext validationContext)
    {
        string property = value as string;

        // Null and non-string values count as length 0 and pass; with maxLength 5, "abcde" passes
        // and "abcdef" fails.
        return (property?.Length ?? 0) <= maxLength
            ? ValidationResult.Success
            : new ValidationResult(localisationService.GetResourceString(errorResourceKey));

    }
}
