using System;
using System.Collections.Generic;
using Elnolin.ErrorDescriptions;

namespace Elnolin.Validators {
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using Elnolin.ErrorDescriptions;
    
    
    /// <summary>
    /// Base class of all validators, placed in the Data Layer.
    /// </summary>
    /// <typeparam name="T">Type to validate.</typeparam>
    public abstract class BaseValidator<T> {
        
        /// <summary>
        /// Gets or sets the error description identifier.
        /// </summary>
        /// <value>
        /// The error description identifier.
        /// </value>
        public string ErrorDescriptionId { get; set; }
        
        /// <summary>
        /// Gets the name of a property of <see cref="T"/>.
        /// </summary>
        /// <value>
        /// The property name selector.
        /// </value>
        protected PropertyNameSelector<T> PropertyNameSelector { get; private set; }
        
        protected BaseValidator() {
            // The default id is "Validators." plus the short type name, with no namespace. T =
            // Customer gives "Validators.Customer", and a generic T such as List<int> gives
            // "Validators.List`1".
            ErrorDescriptionId = ("Validators." + typeof(T).Name);
            this.PropertyNameSelector = new PropertyNameSelector<T>();
        }
    }
    
    /// <summary>
    /// Base class of sub validators, placed in the Data Layer, not directly referenced in the IoC.
    /// The container matches validators based on specified <see cref="T" />.
    /// </summary>
    /// <typeparam name="T">Type of object, which is validated by this validator.</typeparam>
    public abstract class SubBaseValidator<T> : BaseValidator<T>, IInitializable {
        
        /// <summary>
        /// Specifies property name in the class instance of <see cref="T"/>, where the validated object is stored.
        /// </summary>
        /// <value>
        /// The name of the property.
        /// </value>
        public string PropertyName { get; set; }
        
        /// <summary>
        /// Gets or sets the error resolving scope. Default is <see cref="ErrorResolvingScope.Inhouse"/>.
        /// </summary>
        /// <value>
        /// The error resolving scope.
        /// </value>
        public ErrorResolvingScope ErrorResolvingScope { get; set; }
        
        /// <summary>
        /// Gets or sets the user message. If UserMessage is null, <see cref="ErrorDescription.DefaultInternalApplicationErrorUserMessage"/> will be used.
        /// </summary>
        /// <value>
        /// The user message.
        /// </value>
        public IUserMessage UserMessage { get; set; }
        
        protected SubBaseValidator() {
            // These defaults apply before any derived constructor runs, so subclasses and IoC
            // property injection can override them. UserMessage may later be set to null, and
            // GetUserMessage then falls back to the default message.
            ErrorResolvingScope = ErrorResolvingScope.Inhouse;
            UserMessage = ErrorDescription.DefaultInternalApplicationErrorUserMessage;
        }
        
        /// <summary>
        /// Initializing the validator. The IoC automatically evaluates the interface <see cref="IInitializable"/> on every object instance of the given type.
        /// </summary>
        /// <returns>No return value.</returns>
        public virtual void Initialize() {
        }

        /// <summary>
        /// Builds the id in a fixed order: base id, then PropertyName, then additionalFragment.
        /// Swapping the two fragments gives a different id.
        /// </summary>
        public string GetCombinedErrorDescriptionId(string additionalFragment = null)
        {
            return ErrorDescriptionId.AppendErrorDescriptionIdFragment(PropertyName).AppendErrorDescriptionIdFragment(additionalFragment);
        }

        /// <summary>
        /// Fallback order is the function's result, then this validator's UserMessage, then the
        /// shared default. A null function or a null result moves on to the next step, so the
        /// result is never null unless the shared default is null.
        /// </summary>
        protected IUserMessage GetUserMessage<TArgs>(Func<TArgs, IUserMessage> userMessageFunction, TArgs args)
        {
            IUserMessage result = null;
            if (userMessageFunction != null)
            {
                result = userMessageFunction.Invoke(args);
            }
            return result ?? UserMessage ?? ErrorDescription.DefaultInternalApplicationErrorUserMessage;
        }

        /// <summary>
        /// Same fallback chain as the overload above, for message functions that take no arguments.
        /// </summary>
        protected IUserMessage GetUserMessage(Func<IUserMessage> userMessageFunction)
        {
            IUserMessage result = null;
            if (userMessageFunction != null)
            {
                result = userMessageFunction.Invoke();
            }
            return result ?? UserMessage ?? ErrorDescription.DefaultInternalApplicationErrorUserMessage;
        }
	}
    
    /// <summary>
    /// Base class of async sub validators, placed in the Data Layer, not directly referenced in the IoC.
    /// The container matches validators based on specified <see cref="SubBaseValidator{T}.T" />.
    /// </summary>
    /// <typeparam name="T">Type of object, which is validated by this validator.</typeparam>
    public abstract class AsyncBaseValidator<T> : SubBaseValidator<T>, IAsyncValidator<T> {
        
        protected AsyncBaseValidator() {
        }
    }
    
    /// <summary>
    /// Base class of sync sub validators, placed in the Data Layer, not directly referenced in the IoC.
    /// The container matches validators based on specified <see cref="SubBaseValidator{T}.T" />.
    /// </summary>
    /// <typeparam name="T">Type of object, which is validated by this validator.</typeparam>
    public abstract class SyncBaseValidator<T> : SubBaseValidator<T>, IValidator<T> {
        
        /// <summary>
        /// Validates the given data of type T.
        /// </summary>
        /// <param name="data">
        /// Data to validate.
        /// </param>
        /// <returns>
        /// Returns a list of <see cref="T:Elnolin.ErrorDescriptions.ErrorDescription"/>.
        /// </returns>
        public abstract IEnumerable<ErrorDescription> Validate(T data);
        
        /// <summary>
        /// Subclasses must implement Validate. An empty sequence means the data passed.
        /// </summary>
        protected SyncBaseValidator() {
        }
    }
}
