using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using Elnolin;
using Elnolin.Audit;
using Elnolin.Collections;
using Elnolin.Data;
using Elnolin.ErrorDescriptions;
using Elnolin.Validation;
using Elnolin.Validation.DataAnnotations;
using Elnolin.Validators;
using Xunit;

namespace Typhon.Tests.Elnolin
{
    public class ValidationTests
    {
        private static string[] Ids(IEnumerable<ErrorDescription> errors) => errors.Select(x => x.Id.Value).ToArray();

        private static Interval<int> Between(int start, bool startInclusive, int end, bool endInclusive) =>
            new Interval<int> { StartEndpoint = new IntervalEndpoint<int>(start, startInclusive), EndEndpoint = new IntervalEndpoint<int>(end, endInclusive) };

        [Fact]
        public void IntervalValidatorsHonourInclusiveAndExclusiveEndPoints()
        {
            var validator = new IntervalValidator<int>(Between(0, true, 10, false)) { PropertyName = "Count", UserMessageFunction = args => new DirectUserMessage("got " + args.CurrentValue) };
            Assert.Empty(validator.Validate(0));
            Assert.Empty(validator.Validate(9));
            var error = Assert.Single(validator.Validate(10));
            Assert.Equal("VALIDATORS.INT32/COUNT", error.Id.Value);
            Assert.Equal(new[] { "Count" }, error.Properties);
            Assert.Equal("got 10", error.UserMessage.GetLocalizedMessage(CultureInfo.InvariantCulture));
            Assert.Single(validator.Validate(-1));

            var ids = new IntegerIdValidator();
            Assert.Single(ids.Validate(0));
            Assert.Empty(ids.Validate(1));

            var nullable = new NullableIntervalValidator<int>(Between(1, true, 5, true)) { PropertyName = "Take" };
            nullable.Initialize();
            Assert.Empty(nullable.Validate(null));
            Assert.Equal(new[] { "VALIDATORS.NULLABLE`1/TAKE" }, Ids(nullable.Validate(6)));
        }

        [Fact]
        public void ListStringAndResultOptionValidatorsReportEachBrokenRule()
        {
            var required = new ListValuesRequiredValidator { PropertyName = "Ids" };
            Assert.Single(required.Validate(new ArrayList()));
            Assert.Empty(required.Validate(new ArrayList { 1 }));

            var values = new ListValuesValidator<string>(() => new[] { "a", "b" }) { PropertyName = "Tags" };
            Assert.Empty(values.Validate(new List<string> { "a" }));
            Assert.Contains("'x'", Assert.Single(values.Validate(new List<string> { "a", "x" })).DeveloperMessage);

            var length = new StringLengthValidator(2, 4) { PropertyName = "Name", TooShortUserMessageFunction = args => new DirectUserMessage("at least " + args.ExpectedLength) };
            Assert.Empty(length.Validate("abc"));
            Assert.Equal("at least 2", Assert.Single(length.Validate(null)).UserMessage.GetLocalizedMessage(CultureInfo.InvariantCulture));
            Assert.Contains("invalid long", Assert.Single(length.Validate("abcde")).DeveloperMessage);

            var paging = new PagingResultOptionsValidator();
            paging.Initialize();
            Assert.Empty(paging.Validate(new PagingResultOptions { Skip = 0, Take = 5000 }));
            Assert.Equal(new[] { "VALIDATORS.IPAGINGRESULTOPTIONS/TAKE", "VALIDATORS.IPAGINGRESULTOPTIONS/SKIP" }, Ids(paging.Validate(new PagingResultOptions { Skip = -1, Take = 0 })));

            var sorting = new SortDescriptionResultOptionsValidator<string>(new NameSorting());
            sorting.Initialize();
            Assert.Empty(sorting.Validate(new SortDescriptionResultOptions { SortDescriptions = new List<SortDescription> { new SortDescription("NAME", SortDirection.Ascending) } }));
            Assert.Single(sorting.Validate(new SortDescriptionResultOptions { SortDescriptions = new List<SortDescription> { new SortDescription("size", SortDirection.Ascending) } }));

            var options = new ResultOptionsValidator<string>(new NameSorting());
            options.Initialize();
            Assert.Equal(2, options.Validate(new ResultOptions { Take = 9999, SortDescriptions = new List<SortDescription> { new SortDescription("size", SortDirection.Ascending) } }).Count());

            var audit = new AuditInfoValidator();
            Assert.Single(audit.Validate(null));
            Assert.Equal(new[] { "VALIDATORS.AUDITINFO/PROCESS", "VALIDATORS.AUDITINFO/ORIGINATOR", "VALIDATORS.AUDITINFO/IPADDRESS" }, Ids(audit.Validate(new AuditInfo())));
            Assert.Empty(audit.Validate(new AuditInfo { Process = "p", Originator = "o", IpAddress = "" }));
        }

        [Fact]
        public void ErrorCodeValidatorsCheckTheirRules()
        {
            var range = new RangeValidator { Minimum = 1, Maximum = 10, MaxiumIsPartOfTheRange = false, ErrorCode = new ErrorCode(7) };
            Assert.True(range.IsValid(1));
            Assert.True(range.IsValid(9.5));
            Assert.False(range.IsValid(10L));
            Assert.False(range.IsValid("5"));
            Assert.Equal(7, Assert.Single(range.Validate((object)0)).ErrorCode.Id);

            Assert.True(new LinqSkipValidator().IsValid(null));
            Assert.False(new LinqSkipValidator().IsValid(-1));
            Assert.False(new LinqTakeValidator().IsValid(0));
            Assert.True(new FilledListValidator().IsValid(new[] { 1 }));
            Assert.False(new FilledListValidator().IsValid(Enumerable.Empty<int>()));
            Assert.False(new RequiredNotNullListItemsValidator().IsValid(new object[] { 1, null }));
            Assert.False(new RequiredValidator().IsValid(""));
            Assert.False(new RequiredValidator().IsValid(0));
            Assert.True(new RequiredValidator { AllowEmptyStrings = true, AllowDefaultStructValues = true }.IsValid(0));
        }

        [Fact]
        public void AttributeValidatorWalksPropertiesNestedObjectsAndListItems()
        {
            var order = new RushOrder
            {
                Count = 20,
                Lines = new List<Line> { new Line { Name = "ok" }, new Line(), null },
                Main = new Line()
            };

            var results = new ValidateByErrorCodeValidationAttributesValidator().Validate((object)order);

            Assert.Equal(new[] { "1:Customer", "2:Count", "3:Lines[1].Name", "3:Main.Name" },
                results.Select(x => x.ErrorCode.Id + ":" + x.Properties.Single()).OrderBy(x => x));
            Assert.Empty(new ValidateByErrorCodeValidationAttributesValidator().Validate(new Order { Customer = "c", Count = 5, Lines = new List<Line> { new Line { Name = "l" } }, Main = new Line { Name = "n" } }));
            Assert.Throws<ArgumentException>(() => new ErrorCodeValidationAttribute(typeof(string)));
        }

        public class Order : IValidateByValidationAttributes
        {
            [Required(1)]
            public string Customer { get; set; }

            [Range(2, Minimum = 1, Maximum = 10)]
            public int Count { get; set; }

            [ErrorCodeValidation(typeof(FilledListValidator), 4), ValidateListItems]
            public List<Line> Lines { get; set; }

            public Line Main { get; set; }
        }

        public class RushOrder : Order
        {
        }

        public class Line : IValidateByValidationAttributes
        {
            [ErrorCodeValidation(typeof(RequiredValidator), 3)]
            public string Name { get; set; }
        }

        private class NameSorting : ISortPropertyDescription<string>
        {
            public List<SortDescription> DefaultSortDescriptions => new List<SortDescription>();

            public Dictionary<LowerCaseString, Expression<Func<string, object>>> OrderByKeySelectors =>
                new Dictionary<LowerCaseString, Expression<Func<string, object>>> { { "name", x => x } };
        }
    }
}
