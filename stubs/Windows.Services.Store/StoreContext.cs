// Stand-in for Windows.Services.Store.StoreContext (the Microsoft Store licence API): there is no store here, so it answers unpaid.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading.Tasks;
using Windows.Foundation;

[assembly: InternalsVisibleTo("ZenvoDex.Tests")]

namespace Windows.Services.Store
{
    public sealed class StoreContext : MarshalByRefObject
    {
        private static StoreAppLicense m_License;
        private static StoreContext m_Default;

        /// <summary>
        /// The licence every context answers. Without a test's own call it is a trial that has
        /// expired.
        /// </summary>
        internal static StoreAppLicense License
        {
            get { return m_License ?? new StoreAppLicense(true, false, DateTimeOffset.UtcNow.AddDays(-1)); }
            set { m_License = value; }
        }

        private StoreContext()
        {
        }

        public event TypedEventHandler<StoreContext, object> OfflineLicensesChanged;

        /// <summary>
        /// The store context is also a COM object whose window initialiser the caller casts to; the
        /// transparent proxy passes any such cast and takes the interface's calls as done.
        /// </summary>
        public static StoreContext GetDefault()
        {
            if (m_Default == null)
            {
                m_Default = new StoreContext();
            }
            return (StoreContext)new StoreContextProxy(m_Default).GetTransparentProxy();
        }

        public Task<StoreAppLicense> GetAppLicenseAsync()
        {
            return Task.FromResult(License);
        }

        private class StoreContextProxy : RealProxy, IRemotingTypeInfo
        {
            private readonly StoreContext m_Target;

            public StoreContextProxy(StoreContext target) : base(typeof(StoreContext))
            {
                m_Target = target;
            }

            public string TypeName
            {
                get { return typeof(StoreContext).FullName; }
                set { }
            }

            public bool CanCastTo(Type fromType, object o)
            {
                return true;
            }

            public override IMessage Invoke(IMessage msg)
            {
                IMethodCallMessage call = (IMethodCallMessage)msg;
                if (call.MethodBase.DeclaringType.IsAssignableFrom(typeof(StoreContext)))
                {
                    return RemotingServices.ExecuteMessage(m_Target, call);
                }
                return new ReturnMessage(null, null, 0, call.LogicalCallContext, call);
            }
        }
    }

    public sealed class StoreAppLicense
    {
        internal StoreAppLicense(bool isTrial, bool isActive, DateTimeOffset expirationDate)
        {
            IsTrial = isTrial;
            IsActive = isActive;
            ExpirationDate = expirationDate;
        }

        public bool IsTrial { get; private set; }

        public bool IsActive { get; private set; }

        public DateTimeOffset ExpirationDate { get; private set; }
    }
}

namespace Windows.Foundation
{
    public delegate void TypedEventHandler<TSender, TResult>(TSender sender, TResult args);
}
