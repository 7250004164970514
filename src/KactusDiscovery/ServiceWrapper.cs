namespace KactusDiscovery
{
    using System.ServiceModel;

    /// <summary>
    /// Opens the WCF channel to the application server at host and port, where
    /// the service listens under the contract's name.
    /// </summary>
    public class ServiceWrapper<T>
    {
        public T Channel { get; private set; }

        public ServiceWrapper(string host, string port)
        {
            // The contract requires a session, which net.tcp gives without security.
            var factory = new ChannelFactory<T>(new NetTcpBinding(SecurityMode.None),
                new EndpointAddress("net.tcp://" + host + ":" + port + "/" + typeof(T).Name));
            Channel = factory.CreateChannel();
        }
    }
}
