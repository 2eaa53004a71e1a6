using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Elnolin.InversionOfControl {
    /// <summary>
    /// A very very simple container: constructor injection, transient and singleton scopes,
    /// constants, factories and instance initializers. A later registration replaces an earlier one.
    /// </summary>
    public class VeryVerySimpleIoC : IIoC {
        private readonly Dictionary<Type, Registration> registrations = new Dictionary<Type, Registration>();
        private readonly List<IInstanceInitializer> instanceInitializers = new List<IInstanceInitializer>();

        //-------------------------------------------------------------

        public object GetService(Type serviceType) {
            return IsRegistered(serviceType) ? Get(serviceType) : null;
        }

        public bool IsRegistered(Type type) {
            lock (registrations) {
                return registrations.ContainsKey(type);
            }
        }

        public bool IsRegistered<TService>() {
            return IsRegistered(typeof(TService));
        }

        public object Get(Type type) {
            Registration registration;
            lock (registrations) {
                if (!registrations.TryGetValue(type, out registration)) {
                    throw new InvalidOperationException(string.Format("Type '{0}' is not registered in inversion of control container.", type.FullName));
                }
            }
            return registration.GetInstance();
        }

        public TService Get<TService>() where TService : class {
            return (TService) Get(typeof(TService));
        }

        public List<Type> GetRegisteredServiceTypes() {
            lock (registrations) {
                return registrations.Keys.ToList();
            }
        }

        //-------------------------------------------------------------

        public void Register<TService, TImplementation>(Scope scope = Scope.Transient) where TService : class where TImplementation : class, TService {
            Register(typeof(TService), () => Initialize(CreateInstance(typeof(TImplementation))), scope);
        }

        public void Register<TService>(TService constant) where TService : class {
            Register(typeof(TService), () => constant, Scope.Singleton);
        }

        public void Register<TService>(Func<TService> creationFunction, Scope scope = Scope.Transient) where TService : class {
            Register(typeof(TService), () => Initialize(creationFunction()), scope);
        }

        public void RegisterInitializer(IInstanceInitializer instanceInitializer) {
            lock (instanceInitializers) {
                instanceInitializers.Add(instanceInitializer);
            }
        }

        //-------------------------------------------------------------

        private void Register(Type serviceType, Func<object> create, Scope scope) {
            lock (registrations) {
                registrations[serviceType] = new Registration(create, scope);
            }
        }

        private object CreateInstance(Type implementationType) {
            var constructor = implementationType.GetTypeInfo().DeclaredConstructors
                .Where(x => x.IsPublic && !x.IsStatic)
                .OrderByDescending(x => x.GetParameters().Length)
                .FirstOrDefault(x => x.GetParameters().All(p => IsRegistered(p.ParameterType)));
            if (constructor == null) {
                throw new InvalidOperationException(string.Format("Type '{0}' has no public constructor whose parameters are all registered.", implementationType.FullName));
            }

            return constructor.Invoke(constructor.GetParameters().Select(x => Get(x.ParameterType)).ToArray());
        }

        private object Initialize(object instance) {
            List<IInstanceInitializer> initializers;
            lock (instanceInitializers) {
                initializers = new List<IInstanceInitializer>(instanceInitializers);
            }

            foreach (var initializer in initializers.Where(x => instance != null && x.CanHandleType(instance.GetType()))) {
                initializer.InitializeInstance(instance);
            }
            return instance;
        }

        //-------------------------------------------------------------

        private class Registration {
            private readonly Func<object> create;
            private readonly Scope scope;
            private bool isCreated;
            private object instance;

            public Registration(Func<object> create, Scope scope) {
                this.create = create;
                this.scope = scope;
            }

            public object GetInstance() {
                if (scope != Scope.Singleton) {
                    return create();
                }

                lock (this) {
                    if (!isCreated) {
                        instance = create();
                        isCreated = true;
                    }
                    return instance;
                }
            }
        }
    }
}
