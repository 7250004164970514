namespace KactusDiscovery
{
    using System.ServiceModel;

    /// <summary>
    /// Opens the WCF channel to the application server: valueA is its host, valueB its port, and
    /// the service listens under the contract's name.
    /// </summary>
    public class ServiceWrapper<T>
    {
        public T Channel { get; private set; }

        public ServiceWrapper(string valueA, string valueB)
        {
            // The contract requires a session, which net.tcp gives without security.
            var factory = new ChannelFactory<T>(new NetTcpBinding(SecurityMode.None),
                new EndpointAddress("net.tcp://" + valueA + ":" + valueB + "/" + typeof(T).Name));
            Channel = factory.CreateChannel();
        }
    }
}
