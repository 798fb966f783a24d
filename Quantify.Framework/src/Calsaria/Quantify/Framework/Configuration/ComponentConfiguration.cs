namespace Calsaria.Quantify.Framework.Configuration
{
    /// <summary>
    /// Namespace, class and assembly of a configured component.
    /// </summary>
    public class ComponentConfiguration
    {
        #region Fields (3) 

        /// <summary>
        /// Plain strings naming where a component lives. They are read from a configuration section
        /// and are not checked here.
        /// </summary>
        private string componentNamespace;
            private string componentClass;
            private string componentAssembly;

        #endregion Fields 

        #region Properties (3) 

        /// <summary>
        /// Gets the component namespace.
        /// </summary>
        /// <value>The component namespace.</value>
            public string ComponentNamespace
            {
                get { return componentNamespace; }
            }
            /// <summary>
        /// Gets the component class.
            /// </summary>
            /// <value>The component class.</value>
            public string ComponentClass
            {
                get { return componentClass; }
            }


            /// <summary>
        /// Gets the component assembly.
            /// </summary>
            /// <value>The component assembly.</value>
            public string ComponentAssembly
            {
                get { return componentAssembly; }
            }

        #endregion Properties 

        #region Constructors (1) 

        /// <summary>
        /// Initializes a new instance of the <see cref="ComponentConfiguration"/> class.
        /// </summary>
        /// <param name="componentNamespace">The component namespace.</param>
        /// <param name="componentClass">The component class.</param>
        /// <param name="componentAssembly">The component assembly.</param>
            public ComponentConfiguration(string componentNamespace,
                string componentClass, string componentAssembly)
            {
                this.componentNamespace = componentNamespace;
                this.componentClass = componentClass;
                this.componentAssembly = componentAssembly;
            }

        #endregion Constructors 
    }
}
