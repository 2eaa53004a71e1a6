/*
 * Wraps a Simple Injector container behind the IIoC locator interface and turns each Scope value
 * into a Simple Injector Lifestyle through a map that callers can replace. The constructor
 * configures the container and fills that map with Transient and Singleton, so every Register
 * overload can look up its lifestyle right away. Any other scope must be mapped with
 * RegisterScopeToLifestyle before a registration uses it. Resolution calls go straight to the
 * container.
 */
namespace Norviren.Typhon.NorneDor.Infrastructure
{
    using Elnolin.InversionOfControl;
    using SimpleInjector;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Scope = Elnolin.InversionOfControl.Scope;

    public class SimpleInjectorServiceLocator : IIoC
    {
        /// <summary>
        /// Lifestyle factories keyed by scope. A factory is invoked at each registration, so
        /// changing an entry later affects only registrations made after the change.
        /// </summary>
        private readonly Dictionary<Scope, Func<Lifestyle>> _scopeLifestyles =
            new Dictionary<Scope, Func<Lifestyle>>();

        public SimpleInjectorServiceLocator()
        {
            Container = new Container();
            // With automatic verification and lifestyle-mismatch checks turned off, inconsistent
            // registrations are not reported up front by verification.
            Container.Options.EnableAutoVerification = false;
            Container.Options.SuppressLifestyleMismatchVerification = true;
            // Overriding is allowed, so registering the same service type again replaces the
            // earlier registration instead of failing.
            Container.Options.AllowOverridingRegistrations = true;
            // This must run in the constructor, because without these defaults every Register call
            // would throw from GetLifeStyle.
            RegisterDefaultScopeToLifestyles();
        }

        public Container Container { get; private set; }

        #region ---------------- Service locator ----------------

        public object GetService(Type serviceType)
        {
            // Going through IServiceProvider returns null for a type the container cannot resolve,
            // whereas Get<TService> uses GetInstance, which throws.
            return ((IServiceProvider)Container).GetService(serviceType);
        }

        public bool IsRegistered(Type type)
        {
            return Container.GetRegistration(type) != null;
        }

        public bool IsRegistered<TService>()
        {
            return Container.GetRegistration(typeof(TService)) != null;
        }

        public object Get(Type type)
        {
            return ((IServiceProvider)Container).GetService(type);
        }

        public TService Get<TService>()
            where TService : class
        {
            return Container.GetInstance<TService>();
        }

        public void Register<TService>(Scope scope = Scope.Transient)
            where TService : class
        {
            Container.Register<TService>(GetLifeStyle(scope));
        }

        public void Register<TService, TImplementation>(Scope scope = Scope.Transient)
            where TService : class
            where TImplementation : class, TService
        {
            Container.Register<TService, TImplementation>(GetLifeStyle(scope));
        }

        public void Register(Type serviceType, Type implementationType, Scope scope = Scope.Transient)
        {
            Container.Register(serviceType, implementationType, GetLifeStyle(scope));
        }

        public void Register(Type serviceType, object constant)
        {
            Container.RegisterInstance(serviceType, constant);
        }

        public void Register<TService>(TService constant)
            where TService : class
        {
            Container.RegisterInstance(constant);
        }

        public void Register(Type serviceType, Func<object> creationFunction, Scope scope = Scope.Transient)
        {
            Container.Register(serviceType, creationFunction, GetLifeStyle(scope));
        }

        public void Register<TService>(Func<TService> creationFunction, Scope scope = Scope.Transient)
            where TService : class
        {
            Container.Register(creationFunction, GetLifeStyle(scope));
        }

        public void Register<TService>(Func<IBindingContext, TService> creationFunction, Scope scope = Scope.Transient)
            where TService : class
        {
            // Each resolution builds a fresh BindingContext naming TService, so a shared factory
            // can tell which service it is producing. For example, registering for ILogger gives
            // ServiceType == typeof(ILogger).
            Container.Register(typeof(TService), () => creationFunction(new BindingContext { ServiceType = typeof(TService) }), GetLifeStyle(scope));
        }

        public void RegisterInitializer(IInstanceInitializer instanceInitializer)
        {
            // The predicate limits the initializer to registrations whose implementation type it
            // accepts, and the action then receives each created instance.
            Container.RegisterInitializer(
                iid =>
                {
                    instanceInitializer.InitializeInstance(iid.Instance);
                },
                ic => instanceInitializer.CanHandleType(ic.Registration.ImplementationType));
        }

        public List<Type> GetRegisteredServiceTypes()
        {
            // Returns a new list, so registrations made later don't change a list that was already
            // returned.
            return Container.GetCurrentRegistrations().Select(x => x.ServiceType).ToList();
        }

        public void RegisterScopeToLifestyle(Scope scope, Func<Lifestyle> liveStyle)
        {
            // Indexer assignment replaces an existing mapping, including the Transient and
            // Singleton defaults.
            _scopeLifestyles[scope] = liveStyle;
        }

        #endregion
        #region ---------------- Helper functions ----------------

        private Lifestyle GetLifeStyle(Scope scope)
        {
            Func<Lifestyle> lifestyle;
            if (_scopeLifestyles.TryGetValue(scope, out lifestyle))
            {
                return lifestyle();
            }

            // A scope with no mapped factory cannot be registered, and the call fails before the
            // container is touched.
            throw new ArgumentOutOfRangeException(nameof(scope), scope, null);
        }

        private void RegisterDefaultScopeToLifestyles()
        {
            RegisterScopeToLifestyle(Scope.Transient, () => Lifestyle.Transient);
            RegisterScopeToLifestyle(Scope.Singleton, () => Lifestyle.Singleton);
        }

        #endregion
    }
}
