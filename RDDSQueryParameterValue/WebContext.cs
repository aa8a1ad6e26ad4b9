using System.ServiceModel.DomainServices.Client.ApplicationServices;

namespace RDDSQueryParameterValue
{
    /// <summary>
    /// Context for the application, giving access to the current instance.
    /// </summary>
    public sealed class WebContext : WebContextBase
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="WebContext"/> class.
        /// </summary>
        public WebContext()
        {
        }

        /// <summary>
        /// Gets the current <see cref="WebContext"/> instance.
        /// </summary>
        public new static WebContext Current
        {
            get
            {
                // Yields null when no current context exists, and throws if the current instance
                // is some other WebContextBase type.
                return (WebContext)WebContextBase.Current;
            }
        }
    }
}
