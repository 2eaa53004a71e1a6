/*
 * Validates a ResultOptions object by passing the same object to a paging validator and a sort
 * description validator, and concatenates their errors with the paging errors first. Initialize
 * copies this validator's ErrorDescriptionId unchanged onto both children and then initializes
 * them, so it must run before Validate.
 */
namespace Elnolin.Validators;
using Elnolin.Collections;
using Elnolin.Data;
using Elnolin.ErrorDescriptions;
using System.Collections.Generic;

public class ResultOptionsValidator<T> : SyncBaseValidator<ResultOptions>
{
    private PagingResultOptionsValidator pagingResultOptionsValidator;
    private SortDescriptionResultOptionsValidator<T> sortDescriptionResultOptionsValidator;

    /// <summary>
    /// The sort property description supplies the keys that requested sort properties are checked
    /// against.
    /// </summary>
    public ResultOptionsValidator(ISortPropertyDescription<T> sortPropertyDescription)
    {
        this.pagingResultOptionsValidator = new PagingResultOptionsValidator();
        this.sortDescriptionResultOptionsValidator = new SortDescriptionResultOptionsValidator<T>(sortPropertyDescription);
    }

    public override void Initialize()
    {
        this.pagingResultOptionsValidator.ErrorDescriptionId = this.ErrorDescriptionId;
        this.pagingResultOptionsValidator.Initialize();

        this.sortDescriptionResultOptionsValidator.ErrorDescriptionId = this.ErrorDescriptionId;
        this.sortDescriptionResultOptionsValidator.Initialize();
    }

    public override IEnumerable<ErrorDescription> Validate(ResultOptions data)
    {
        var result = new List<ErrorDescription>();

        // Null data returns an empty list.
        if (data == null)
        {
            return result;
        }

        result.AddRange(this.pagingResultOptionsValidator.Validate(data));
        result.AddRange(this.sortDescriptionResultOptionsValidator.Validate(data));

        return result;
    }
}
