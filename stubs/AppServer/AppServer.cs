// Stand-in for the business application server behind IKNmLivacWCF, which can't be had here. It
// checks one user and password, and answers every call with what it received, so that KNmLivac's
// calls can be run and seen end to end. It is not the real server and does no business work.
namespace AppServer
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;
    using System.Threading;
    using KNmLivacBD.ServiceReference;

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession, IncludeExceptionDetailInFaults = true)]
    public class AppServer : IKNmLivacWCF
    {
        class Host : ServiceHost
        {
            public string User, Password;
            public Host() : base(typeof(AppServer)) { }
        }

        string loggedIn;
        readonly List<string> providers = new List<string>();

        /// <summary>Opens the server on 127.0.0.1 for one user and password.</summary>
        public static ServiceHost Open(int port, string user, string password)
        {
            var host = new Host { User = user, Password = password };
            host.AddServiceEndpoint(typeof(IKNmLivacWCF), new NetTcpBinding(SecurityMode.None), "net.tcp://127.0.0.1:" + port + "/IKNmLivacWCF");
            host.Open();
            return host;
        }

        static void Main(string[] args)
        {
            using (Open(int.Parse(args[0]), args[1], args[2]))
            {
                Console.WriteLine("AppServer stand-in on 127.0.0.1:" + args[0] + ", Enter stops it");
                // Without a console (standard input at its end) it runs until it is killed.
                if (Console.ReadLine() == null)
                    Thread.Sleep(Timeout.Infinite);
            }
        }

        /// <summary>
        /// The operation and its arguments joined by "|", an array as its items joined by ",", a
        /// null as "null".
        /// </summary>
        static string Text(string operation, params object[] arguments)
        {
            return string.Join("|", new[] { operation }.Concat(arguments.Select(a => a == null ? "null" : a is object[] ? string.Join(",", (object[])a) : Convert.ToString(a))));
        }

        /// <summary>Prints the call and refuses it when the session has not logged in.</summary>
        string Seen(string operation, params object[] arguments)
        {
            string text = Text(operation, arguments);
            Console.WriteLine(text);
            if (loggedIn == null)
                throw new FaultException("Sesion no iniciada");
            return text;
        }

        string SeenProvider(string operation, string ProviderName, params object[] arguments)
        {
            string text = Seen(operation, new object[] { ProviderName }.Concat(arguments).ToArray());
            providers.Add(ProviderName);
            return text;
        }

        int Answer(string operation, object[] pDataIn, out object[] pDataOut, out string pStError)
        {
            Seen(operation, (object)pDataIn);
            pDataOut = new object[] { operation }.Concat(pDataIn).ToArray();
            pStError = "";
            return pDataIn.Length;
        }

        public int ProgramLogin(object[] pDataIN, out object[] pDataOUT, out string pStError)
        {
            Console.WriteLine(Text("ProgramLogin", (object)pDataIN));
            var host = (Host)OperationContext.Current.Host;
            if (pDataIN.Length == 2 && Equals(pDataIN[0], host.User) && Equals(pDataIN[1], host.Password))
            {
                loggedIn = host.User;
                pDataOUT = new object[] { loggedIn };
                pStError = "";
                return 0;
            }
            pDataOUT = new object[0];
            pStError = "Usuario o clave no validos";
            return 1;
        }

        public object AS_ApplyUpdates(string ProviderName, object Delta, int MaxErrors, out int ErrorCount, ref object OwnerData)
        {
            OwnerData = SeenProvider("AS_ApplyUpdates", ProviderName, Delta, MaxErrors, OwnerData);
            ErrorCount = 0;
            return null;
        }

        public object AS_GetRecords(string ProviderName, int Count, out int RecsOut, int Options, string CommandText, ref object[] Params, ref object OwnerData)
        {
            string text = SeenProvider("AS_GetRecords", ProviderName, Count, Options, CommandText, Params, OwnerData);
            RecsOut = Params.Length;
            return text;
        }

        public object AS_DataRequest(string ProviderName, object[] Data)
        {
            return SeenProvider("AS_DataRequest", ProviderName, (object)Data);
        }

        public object AS_GetProviderNames()
        {
            Seen("AS_GetProviderNames");
            return string.Join(",", providers);
        }

        public object AS_GetParams(string ProviderName, ref object OwnerData)
        {
            return SeenProvider("AS_GetParams", ProviderName, OwnerData);
        }

        public object AS_RowRequest(string ProviderName, object Row, int RequestType, ref object OwnerData)
        {
            return SeenProvider("AS_RowRequest", ProviderName, Row, RequestType, OwnerData);
        }

        public void AS_Execute(string ProviderName, string CommandText, ref object Params, ref object OwnerData)
        {
            OwnerData = SeenProvider("AS_Execute", ProviderName, CommandText, Params, OwnerData);
        }

        public int Generic(object[] pDataIN, out object[] pDataOUT)
        {
            string pStError;
            return Answer("Generic", pDataIN, out pDataOUT, out pStError);
        }

        public DateTime BuscarFechaServidor()
        {
            Seen("BuscarFechaServidor");
            return DateTime.Now;
        }

        public void ActualizarSalidas(string pStCodProg)
        {
            Seen("ActualizarSalidas", pStCodProg);
        }

        public void BuscarPathProgramaArreglo(object[] pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out object[] pDataOUT)
        {
            string pStError;
            Answer("BuscarPathProgramaArreglo", pArrPrograma.Concat(new object[] { pStParams, pStTipUsua, pStCodUsua }).ToArray(), out pDataOUT, out pStError);
        }

        public int GenerarRMT(object[] pDataIN)
        {
            Seen("GenerarRMT", (object)pDataIN);
            return pDataIN.Length;
        }

        public void AsignaEmpresa(object[] pDataIN)
        {
            Seen("AsignaEmpresa", (object)pDataIN);
        }

        public int EjecutarSQL(object[] pDataIN, out object[] pDataOUT, out string pStError)
        {
            return Answer("EjecutarSQL", pDataIN, out pDataOUT, out pStError);
        }

        public int Procesar(object[] pDataIn, out object[] pDataOut, out string pStError)
        {
            return Answer("Procesar", pDataIn, out pDataOut, out pStError);
        }

        public int Progreso(object[] pDataIn, out object[] pDataOut, out string pStError)
        {
            return Answer("Progreso", pDataIn, out pDataOut, out pStError);
        }

        public int ConfirmarSimulacion(object[] pDataIn, out object[] pDataOut, out string pStError)
        {
            return Answer("ConfirmarSimulacion", pDataIn, out pDataOut, out pStError);
        }

        public int Calculo(object[] pDataIn, out object[] pDataOut, out string pStError)
        {
            return Answer("Calculo", pDataIn, out pDataOut, out pStError);
        }

        public int Agregar(object[] pDataIn, out object[] pDataOut, out string pStError)
        {
            return Answer("Agregar", pDataIn, out pDataOut, out pStError);
        }

        public int Programa(object[] pDataIn, out object[] pDataOut, out string pStError)
        {
            return Answer("Programa", pDataIn, out pDataOut, out pStError);
        }

        public int ExecRemoteFunction(string FunctionName, object[] pDataIn, out object[] pDataOut, out string pStError)
        {
            return Answer(FunctionName, pDataIn, out pDataOut, out pStError);
        }
    }
}
