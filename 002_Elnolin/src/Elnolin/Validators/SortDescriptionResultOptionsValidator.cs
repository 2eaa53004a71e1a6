/*
 * Checks that every property named in the sort descriptions is one of the keys of the sort
 * property description's OrderByKeySelectors, using a list values validator. Initialize gives that
 * validator a combined id and a property path that ends in the selector's name for
 * SortDescriptions.
 */
namespace Elnolin.Validators;
using Elnolin.Collections;
using Elnolin.ErrorDescriptions;
using Elnolin.Extension;
using System.Collections.Generic;
using System.Linq;

public class SortDescriptionResultOptionsValidator<T> : SyncBaseValidator<ISortDescriptionResultOptions>
{
	public SortDescriptionResultOptionsValidator(ISortPropertyDescription<T> sortPropertyDescription)
	{
        // The keys are passed as a lambda, so they are read each time the list validator calls it
        // rather than captured once here.
        this.postPropertyNameValidator = new ListValuesValidator<LowerCaseString>(() => 
        sortPropertyDescription.OrderByKeySelectors.Select(x => x.Key));

		this.postPropertyNameValidator.UserMessage = ErrorDescription.DefaultInternalApplicationErrorUserMessage;
	}

    public override void Initialize()
    {
        this.postPropertyNameValidator.ErrorDescriptionId = this.GetCombinedErrorDescriptionId(null);
        this.postPropertyNameValidator.PropertyName = this.PropertyName.AppendSubPropertyName(this.PropertyNameSelector.GetPropertyName((ISortDescriptionResultOptions x) => x.SortDescriptions));
        this.postPropertyNameValidator.Initialize();
    }

    public override IEnumerable<ErrorDescription> Validate(ISortDescriptionResultOptions data)
    {
        var result = new List<ErrorDescription>();

        // Null options, or SortDescriptions without data, produce no errors.
        if(data == null ||
            !data.SortDescriptions.ContainsData())
        {
            return result;
        }


        // Each requested name is wrapped in LowerCaseString, the same type as the allowed keys.
        var propertyNames = data.SortDescriptions.Select(x => new LowerCaseString(x.Property)).ToList();

        result.AddRange(this.postPropertyNameValidator.Validate(propertyNames));

        return result;
    }

    private ListValuesValidator<LowerCaseString> postPropertyNameValidator;
}
