namespace KNmLivacBD.Tests
{
    using System;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Runtime.InteropServices;
    using System.ServiceModel;
    using Xunit;

    /// <summary>
    /// Drives KNmLivac as the desktop module does, against the stand-in server hosted in this
    /// process, so that a test can close and reopen it.
    /// </summary>
    public class KNmLivacTests : IDisposable
    {
        /// <summary>
        /// The server is opened with these, so Login without arguments is accepted.
        /// </summary>
        const string User = "ana", Password = "secreto";
        /// <summary>
        /// Expected after the exception's type name on a timeout; the separator differs by call, as
        /// the two timeout asserts show.
        /// </summary>
        const string Inactivity = "El tiempo de inactividad ha sido superado, por favor ingrese nuevamente";
        readonly int port;
        ServiceHost server;
        readonly KNmLivac livac = new KNmLivac();
        readonly Midas.IAppServer midas;
        object dataOut;
        string error;

        /// <summary>
        /// pDataIn is object, not object[], so KNmLivac's process methods convert to this delegate.
        /// </summary>
        delegate int Call(object pDataIn, out object pDataOut, out string pStError);

        public KNmLivacTests()
        {
            // Port 0 lets the system pick a free port, and the listener is stopped so the server
            // can bind that same port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            server = AppServer.AppServer.Open(port, User, Password);
            livac.Set_Appserver("127.0.0.1", port.ToString());
            midas = livac;
        }

        public void Dispose()
        {
            livac.Dispose();
            server.Close();
        }

        int Login(string password = Password)
        {
            return livac.ProgramLogin(new object[] { User, password }, out dataOut, out error);
        }

        /// <summary>
        /// Closing drops every open session, so the next call through livac fails and makes it
        /// reconnect; a different password makes the login on reconnect fail.
        /// </summary>
        void Restart(string password)
        {
            server.Close();
            server = AppServer.AppServer.Open(port, User, password);
        }

        object GetRecords(string CommandText, object Params)
        {
            int recsOut;
            object ownerData = "";
            object result = midas.AS_GetRecords("Empleados", -1, out recsOut, 0, CommandText, ref Params, ref ownerData);
            // Every caller expects Params to come back as an empty string, whatever was sent.
            Assert.Equal("", Params);
            // With "select" and "p1" this gives AS_GetRecords|Empleados|-1|0|select|p1||1: the
            // empty owner data leaves an empty field, and 1 is the single wrapped parameter.
            return result + "|" + recsOut;
        }

        /// <summary>What the stand-in prints while the call runs.</summary>
        static string Printed(Action call)
        {
            var printed = new StringWriter();
            var console = Console.Out;
            // The server runs in this process, so its console output lands here too.
            Console.SetOut(printed);
            try
            {
                call();
            }
            finally
            {
                // Restored in finally so that a failing call leaves later output uncaptured.
                Console.SetOut(console);
            }
            return printed.ToString();
        }

        [Fact]
        public void ProgramLoginAcceptsTheUserAndRefusesAWrongPassword()
        {
            // The refused login goes first to show it doesn't block a later one.
            Assert.Equal(1, Login("otra"));
            Assert.Equal("Usuario o clave no validos", error);
            Assert.Equal(0, Login());
            Assert.Equal(new object[] { User }, dataOut);
            Assert.Equal("", error);
        }

        [Fact]
        public void DataProviderCallsReachTheServerWithTheirArguments()
        {
            Login();
            int recsOut, errorCount;
            object parameters = new object[] { "p1", "p2" }, ownerData = "o";
            Assert.Equal("AS_GetRecords|Empleados|-1|0|select|p1,p2|o", midas.AS_GetRecords("Empleados", -1, out recsOut, 0, "select", ref parameters, ref ownerData));
            Assert.Equal(2, recsOut);
            // The server's null result comes back as DBNull.Value.
            Assert.Equal(DBNull.Value, midas.AS_ApplyUpdates("Cargos", "delta", 5, out errorCount, ref ownerData));
            Assert.Equal(0, errorCount);
            Assert.Equal("AS_ApplyUpdates|Cargos|delta|5|o", ownerData);
            Assert.Equal("AS_DataRequest|Areas|d1,d2", midas.AS_DataRequest("Areas", new object[] { "d1", "d2" }));
            // AS_ApplyUpdates replaced ownerData with its text, so it is set again.
            ownerData = "o";
            Assert.Equal("AS_GetParams|Turnos|o", midas.AS_GetParams("Turnos", ref ownerData));
            Assert.Equal("AS_RowRequest|Bancos|fila|3|o", midas.AS_RowRequest("Bancos", "fila", 3, ref ownerData));
            object executeParams = "x";
            midas.AS_Execute("Nomina", "exec", ref executeParams, ref ownerData);
            Assert.Equal("AS_Execute|Nomina|exec|x|o", ownerData);
            // Names are listed in the order this session's calls used them.
            Assert.Equal("Empleados,Cargos,Areas,Turnos,Bancos,Nomina", midas.AS_GetProviderNames());
            // A timed-out apply may have reached the server, so it is not sent again.
            Restart(Password);
            Assert.Equal("System.TimeoutException" + Inactivity, Assert.Throws<COMException>(() => midas.AS_ApplyUpdates("Cargos", "delta", 5, out errorCount, ref ownerData)).Message);
        }

        [Fact]
        public void GenericHandsBackTheServersAnswer()
        {
            Login();
            Assert.Equal(2, livac.Generic(new object[] { "uno", 2 }, out dataOut));
            Assert.Equal(new object[] { "Generic", "uno", 2 }, dataOut);
        }

        [Fact]
        public void BuscarFechaServidorReturnsTheServersDate()
        {
            Login();
            // Server and test share the machine, so a minute either side is enough.
            Assert.InRange(livac.BuscarFechaServidor(), DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
        }

        [Fact]
        public void ProgramPathsAndOutputsReachTheServer()
        {
            Login();
            livac.BuscarPathProgramaArreglo(new object[] { "NM001", "NM002" }, "params", "A", User, out dataOut);
            Assert.Equal(new object[] { "BuscarPathProgramaArreglo", "NM001", "NM002", "params", "A", User }, dataOut);
            Assert.Contains("ActualizarSalidas|NM001", Printed(() => livac.ActualizarSalidas("NM001")));
        }

        [Fact]
        public void CompanyAndRmtReachTheServer()
        {
            Login();
            Assert.Contains("AsignaEmpresa|01", Printed(() => livac.AsignaEmpresa(new object[] { "01" })));
            Assert.Equal(2, livac.GenerarRMT(new object[] { "01", "2026" }));
        }

        [Fact]
        public void EjecutarSQLHandsBackTheServersAnswer()
        {
            Login();
            Assert.Equal(1, livac.EjecutarSQL(new object[] { "select 1" }, out dataOut, out error));
            Assert.Equal(new object[] { "EjecutarSQL", "select 1" }, dataOut);
            Assert.Equal("", error);
            // A timed-out statement may still be running on the server, so it is not sent again.
            Restart(Password);
            Assert.Equal("System.TimeoutException  " + Inactivity, Assert.Throws<COMException>(() => livac.EjecutarSQL(new object[] { "select 1" }, out dataOut, out error)).Message);
        }

        [Fact]
        public void EachProcessCallReachesItsOwnOperation()
        {
            Login();
            foreach (Call call in new Call[] { livac.Procesar, livac.Progreso, livac.ConfirmarSimulacion, livac.Calculo, livac.Agregar, livac.Programa })
            {
                Assert.Equal(1, call(new object[] { "p" }, out dataOut, out error));
                // The method's own name must match the operation the server reports.
                Assert.Equal(new object[] { call.Method.Name, "p" }, dataOut);
                Assert.Equal("", error);
            }
        }

        [Fact]
        public void ExecRemoteFunctionCallsTheNamedFunction()
        {
            Login();
            Assert.Equal(2, livac.ExecRemoteFunction("CalcularNomina", new object[] { "a", "b" }, out dataOut, out error));
            Assert.Equal(new object[] { "CalcularNomina", "a", "b" }, dataOut);
        }

        [Fact]
        public void AfterTheServerComesBackAS_GetRecordsReconnectsLogsInAndRetries()
        {
            Login();
            Restart(Password);
            // The server comes back with the same password, so the login repeated on reconnect is
            // accepted.
            Assert.Equal("AS_GetRecords|Empleados|-1|0|select|p1||1", GetRecords("select", "p1"));
        }

        [Fact]
        public void DisposeClosesTheChannel()
        {
            Login();
            livac.Dispose();
            // The class's Dispose runs livac.Dispose again, so a second Dispose must not throw.
            Assert.Throws<COMException>(() => livac.BuscarFechaServidor());
        }

        [Fact]
        public void AS_GetRecordsSendsNullTextAsEmptyAndWrapsParams()
        {
            Login();
            // RecsOut 1 in both shows that DBNull and 5 each arrive as a one-item array.
            Assert.Equal("AS_GetRecords|Empleados|-1|0||||1", GetRecords(null, DBNull.Value));
            Assert.Equal("AS_GetRecords|Empleados|-1|0|x|5||1", GetRecords("x", 5));
        }

        [Fact]
        public void DBNullIsSentAsOneEmptyItemAndAnyOtherNonArrayFailsTheCast()
        {
            Login();
            Assert.Equal("AS_DataRequest|Areas|", midas.AS_DataRequest("Areas", DBNull.Value));
            Assert.Equal(1, livac.Generic(DBNull.Value, out dataOut));
            Assert.Equal(new object[] { "Generic", "" }, dataOut);
            // Here the cast failure arrives as InvalidCastException itself, while Procesar below
            // raises it as a COMException.
            Assert.Throws<InvalidCastException>(() => midas.AS_DataRequest("Areas", "x"));
            Assert.Throws<InvalidCastException>(() => livac.Generic("x", out dataOut));
        }

        [Fact]
        public void ACastInsideTheTryRaisesACOMExceptionNamingIt()
        {
            Login();
            var e = Assert.Throws<COMException>(() => livac.Procesar("x", out dataOut, out error));
            Assert.StartsWith("System.InvalidCastException", e.Message);
        }

        [Fact]
        public void AServerFaultRaisesACOMExceptionWithItsText()
        {
            // No Login here, so the server refuses the session and its fault text becomes the
            // message.
            Assert.Equal("Sesion no iniciada", Assert.Throws<COMException>(() => livac.BuscarFechaServidor()).Message);
        }

        [Fact]
        public void ARefusedLoginOnReconnectRaisesTheServersErrorText()
        {
            Login();
            Restart("otra");
            Assert.Equal("Usuario o clave no validos", Assert.Throws<COMException>(() => GetRecords("select", "p1")).Message);
        }
    }
}
