/*
 * Validates the paging part of result options by giving Skip and Take each their own nullable
 * interval validator, both set in the constructor to the internal application error user message
 * and the in-house resolving scope. Initialize must run before Validate, because it gives each
 * child the combined error description id and a property path, and then initializes it.
 */
namespace Elnolin.Validators;
using Elnolin.Collections;
using Elnolin.Data;
using Elnolin.ErrorDescriptions;
using System.Collections.Generic;
using System.Linq.Expressions;

public class PagingResultOptionsValidator : SyncBaseValidator<IPagingResultOptions>
{
    private NullableIntervalValidator<int> skipValidator;
    private NullableIntervalValidator<int> takeValidator;
	public PagingResultOptionsValidator()
	{
		this.skipValidator = new NullableIntervalValidator<int>(new Interval<int>
		{
			StartEndpoint = new IntervalEndpoint<int>(0, true),
			EndEndpoint = new IntervalEndpoint<int>(int.MaxValue, true),
		});
		this.skipValidator.UserMessage = ErrorDescription.DefaultInternalApplicationErrorUserMessage;
		this.skipValidator.ErrorResolvingScope = ErrorResolvingScope.Inhouse;

		// Take must lie between 0 and 5000, and its start endpoint at 0 is the only one built with
		// false.
		this.takeValidator = new NullableIntervalValidator<int>(new Interval<int>
		{
			StartEndpoint = new IntervalEndpoint<int>(0, false),
			EndEndpoint = new IntervalEndpoint<int>(5000, true),
		});
		this.takeValidator.UserMessage = ErrorDescription.DefaultInternalApplicationErrorUserMessage;
		this.takeValidator.ErrorResolvingScope = ErrorResolvingScope.Inhouse;
	}

    public override void Initialize()
    {
        this.skipValidator.ErrorDescriptionId = this.GetCombinedErrorDescriptionId(null);
        // The path is this validator's PropertyName joined by a dot to the selector's name for
        // Skip, or just that name when PropertyName is empty.
        this.skipValidator.PropertyName = this.PropertyName.AppendSubPropertyName(this.PropertyNameSelector.GetPropertyName((IPagingResultOptions x) => x.Skip));
        this.skipValidator.Initialize();

        this.takeValidator.ErrorDescriptionId = this.GetCombinedErrorDescriptionId(null);
        this.takeValidator.PropertyName = this.PropertyName.AppendSubPropertyName(this.PropertyNameSelector.GetPropertyName((IPagingResultOptions x) => x.Take));
        this.takeValidator.Initialize();
    }

    public override IEnumerable<ErrorDescription> Validate(IPagingResultOptions data)
    {
        var result = new List<ErrorDescription>();

        // A null options object yields no errors.
        if(data == null)
        {
            return result;
        }

        // Take errors are listed before Skip errors.
        result.AddRange(this.takeValidator.Validate(data.Take));
        result.AddRange(this.skipValidator.Validate(data.Skip));

        return result;
    }
}
