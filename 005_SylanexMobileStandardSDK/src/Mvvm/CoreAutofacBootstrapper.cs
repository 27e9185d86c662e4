/*
 * Run asks the subclass to register its types, then builds the container and publishes it
 * statically.
 */
using Autofac;

namespace Sylanex.Mobile.Standard.SDK.Mvvm
{
    /// <summary>Builds the Autofac container that every caller resolves from.</summary>
    public abstract class CoreAutofacBootstrapper
    {
        /// <summary>
        /// Null until the first Run finishes; each later Run replaces it.
        /// </summary>
        public static IContainer Container { get; private set; }

        public virtual void Run()
        {
            var builder = new ContainerBuilder();
            ConfigureContainer(builder);
            Container = builder.Build();
        }

        protected abstract void ConfigureContainer(ContainerBuilder builder);
    }
}
