namespace KNmLivacBD
{
    using System;
    using KNmLivacBD.ServiceReference;
    using System.Runtime.InteropServices;
    using KactusDiscovery;

    /// <summary>
    /// AutoDual exposes every public member, including the Midas.IAppServer methods, through the
    /// class interface. The ProgId is the name COM clients use to create the object.
    /// </summary>
    [ComVisible(true), Guid("5EECDC5A-65CA-450E-9464-8C1C33BD9929"), ClassInterface(ClassInterfaceType.AutoDual), ProgId("KNmLivacBD.KNmLivac")]
    public class KNmLivac : IKNmLivac, Midas.IAppServer, IDisposable
    {
        /// <summary>
        /// Text appended to the COM error when a call fails on a communication problem or a timeout
        /// and does not retry. The caller sees the exception type name followed by this text
        /// instead of the WCF message.
        /// </summary>
        string Message = "El tiempo de inactividad ha sido superado, por favor ingrese nuevamente";

        //Define el nombre del objeto remoto y la clase a llamar
        IKNmLivacWCF com;
        /// <summary>
        /// Payload of the last ProgramLogin call. InicializaServer replays it after a reconnect, so
        /// it must have been set by a login before any retrying call fails.
        /// </summary>
        private object g_data_in;
        private object g_data_out;
        private string g_Txterror;
        //*************************************
        public KNmLivac()
        {

        }
        /// <summary>
        /// Rebuilds the channel from the stored endpoint values and logs in again with the stored
        /// payload. Only a result of 1 counts as a failed login here, and it raises a COMException
        /// carrying the server's error text.
        /// </summary>
        private void InicializaServer()
        {
            Set_Appserver(g_host, g_port);
            // ProgramLogin returns 0 on communication errors and timeouts, so a reconnect that
            // cannot reach the server does not throw here. The retried call that follows then
            // raises the error.
            if (ProgramLogin(this.g_data_in, out this.g_data_out, out this.g_Txterror) == 1)
            {
                throw new System.Runtime.InteropServices.COMException(this.g_Txterror);
            }
        }
        private string g_host;
        private string g_port;


        //**********************************
        //Inicia la conexion al servidor
        public void Set_Appserver(string host, string port)
        {
            // Both values are kept so InicializaServer can open a new channel to the same endpoint
            // later.
            g_host = host;
            g_port = port;
            // Each call replaces the channel, and every later call goes through the new one. The
            // old channel is aborted so that its connection is not left open.
            if (com != null)
                ((System.ServiceModel.IClientChannel)this.com).Abort();
            com = new ServiceWrapper<KNmLivacBD.ServiceReference.IKNmLivacWCF>(host, port).Channel;

        }
        //************************************
        public object AS_ApplyUpdates(string ProviderName, object Delta, int MaxErrors, out int ErrorCount, ref object OwnerData)
        {
            // FaultException derives from CommunicationException, so its catch must stay first.
            // Otherwise a server-side fault would trigger a reconnect and a second apply of the
            // same delta.
            try
            {
                object result = com.AS_ApplyUpdates(ProviderName, Delta, MaxErrors, out ErrorCount, ref OwnerData);
                // COM callers expect a variant Null rather than Nothing, so a null result is sent
                // back as DBNull, which marshals as VT_NULL.
                if (result == null)
                {
                    return DBNull.Value;
                }
                else
                {
                    return result;
                }
            }
            catch (System.ServiceModel.FaultException e)
            {
                throw new System.Runtime.InteropServices.COMException(e.Message);
            }
            catch (System.ServiceModel.CommunicationException)
            {
                // After a communication failure, reconnect, log in again and retry once. The retry
                // runs outside the try, so a second failure reaches the caller as the raw .NET
                // exception and is not wrapped in a COMException.
                InicializaServer();
                object result = com.AS_ApplyUpdates(ProviderName, Delta, MaxErrors, out ErrorCount, ref OwnerData);
                if (result == null)
                {
                    return DBNull.Value;
                }
                else
                {
                    return result;
                }
            }
            catch (System.TimeoutException ExceptionObj)
            {
                // TimeoutException does not derive from CommunicationException, so it needs its
                // own catch. The server may already have applied the delta, so it is not sent
                // again: the inactivity message is raised instead.
                throw new System.Runtime.InteropServices.COMException(ExceptionObj.GetType().FullName + Message);
            }
            catch (System.Exception e)
            {
                // Any other error reaches COM with its type name glued to the message, with no
                // separator.
                throw new System.Runtime.InteropServices.COMException(e.GetType().FullName + e.Message);
            }
        }
        //************************************
        public object AS_GetRecords(string ProviderName, int Count, out int RecsOut, int Options, string CommandText, ref object Params, ref object OwnerData)
        {
            // The service contract takes a string, so a null command text is sent as an empty
            // string.
            if (CommandText == null)
                CommandText = "";
            // A DBNull parameter becomes an empty string and is then wrapped below. DBNull becomes
            // {""}, and a scalar 5 becomes {5}.
            if (Params is System.DBNull)
                Params = "";
            object[] ParamsObj;
            // The service always takes an array. An array is passed as is, and any other value is
            // wrapped as a single element.
            if (Params is object[])
                ParamsObj = (object[])Params;
            else
            {
                ParamsObj = new object[1];
                ParamsObj[0] = Params;
            }
            try
            {
                object result = com.AS_GetRecords(ProviderName, Count, out RecsOut, Options, CommandText, ref ParamsObj, ref OwnerData);
                // The caller's Params is reset to an empty string after the call. Changes the
                // service makes to ParamsObj are never handed back.
                Params = "";
                return result;
            }
            catch (System.ServiceModel.FaultException e)
            {
                throw new System.Runtime.InteropServices.COMException(e.Message);
            }
            catch (System.ServiceModel.CommunicationException)
            {
                // Reconnects and retries once with the same wrapped parameters. The retry is
                // outside the try.
                InicializaServer();
                object result = com.AS_GetRecords(ProviderName, Count, out RecsOut, Options, CommandText, ref ParamsObj, ref OwnerData);
                Params = "";
                return result;
            }
            catch (System.TimeoutException)
            {
                InicializaServer();
                object result = com.AS_GetRecords(ProviderName, Count, out RecsOut, Options, CommandText, ref ParamsObj, ref OwnerData);
                Params = "";
                return result;
            }
            catch (System.Exception e)
            {
                throw new System.Runtime.InteropServices.COMException(e.GetType().FullName + e.Message);
            }
        }
        //*************************************
        public object AS_DataRequest(string ProviderName, object Data)
        {
            object[] DataObj;
            // Anything that is not DBNull must already be an object array. The cast sits outside
            // the try, so a wrong type throws InvalidCastException directly, not a COMException.
            if (!(Data is System.DBNull))
                DataObj = (object[])Data;
            else
            {
                // DBNull is sent as a one-element array holding an empty string.
                DataObj = new object[1];
                DataObj[0] = "";
            }
            try
            {
                return com.AS_DataRequest(ProviderName, DataObj);
            }
            catch (System.ServiceModel.FaultException e)
            {
                throw new System.Runtime.InteropServices.COMException(e.Message);
            }
            catch (System.ServiceModel.CommunicationException)
            {
                // Only communication failures reconnect and retry here. A timeout below raises the
                // inactivity message without retrying.
                InicializaServer();
                return com.AS_DataRequest(ProviderName, DataObj);
            }
            catch (System.TimeoutException ExceptionObj)
            {
                // The type name and the message are joined with no separator.
                throw new System.Runtime.InteropServices.COMException(ExceptionObj.GetType().FullName + Message);
            }
            catch (System.Exception e)
            {
                throw new System.Runtime.InteropServices.COMException(e.GetType().FullName + e.Message);
            }
        }
        //*************************************
        public object AS_GetProviderNames()
        {
            try
            {
                return com.AS_GetProviderNames();
            }
            catch (System.ServiceModel.FaultException e)
            {
                throw new System.Runtime.InteropServices.COMException(e.Message);
            }
            catch (System.ServiceModel.CommunicationException)
            {
                // Reconnects and retries once. The retry is outside the try.
                InicializaServer();
                return com.AS_GetProviderNames();
            }
            catch (System.TimeoutException ExceptionObj)
            {
                throw new System.Runtime.InteropServices.COMException(ExceptionObj.GetType().FullName + Message);
            }
            catch (System.Exception e)
            {
                throw new System.Runtime.InteropServices.COMException(e.GetType().FullName + e.Message);
            }
        }
        //**************************************    
        public object AS_GetParams(string ProviderName, ref object OwnerData)
        {
            try
            {
                return com.AS_GetParams(ProviderName, ref OwnerData);
            }
            catch (System.ServiceModel.FaultException e)
            {
                throw new System.Runtime.InteropServices.COMException(e.Message);
            }
            catch (System.ServiceModel.CommunicationException)
            {
                // Reconnects and retries once. OwnerData keeps whatever the first attempt wrote to
                // it.
                InicializaServer();
                return com.AS_GetParams(ProviderName, ref OwnerData);
            }
            catch (System.TimeoutException ExceptionObj)
            {
                throw new System.Runtime.InteropServices.COMException(ExceptionObj.GetType().FullName + Message);
            }
            catch (System.Exception e)
            {
                throw new System.Runtime.InteropServices.COMException(e.GetType().FullName + e.Message);
            }
        }
        //***************************************
        public object AS_RowRequest(string ProviderName, object Row, int RequestType, ref object OwnerData)
        {
            try
            {
                return com.AS_RowRequest(ProviderName, Row, RequestType, ref OwnerData);
            }
            catch (System.ServiceModel.FaultException e)
            {
                throw new System.Runtime.InteropServices.COMException(e.Message);
            }
            catch (System.ServiceModel.CommunicationException)
            {
                // Reconnects and retries once, with the same RequestType and Row.
                InicializaServer();
                return com.AS_RowRequest(ProviderName, Row, RequestType, ref OwnerData);
            }
            catch (System.TimeoutException ExceptionObj)
            {
                throw new System.Runtime.InteropServices.COMException(ExceptionObj.GetType().FullName + Message);
            }
            catch (System.Exception e)
            {
                throw new System.Runtime.InteropServices.COMException(e.GetType().FullName + e.Message);
            }
        }
        //**************************************** 
        public void AS_Execute(string ProviderName, string CommandText, ref object Params, ref object OwnerData)
        {
            try
            {
                // This call never retries. Every failure turns into a COMException.
                com.AS_Execute(ProviderName, CommandText, ref Params, ref OwnerData);
            }
            catch (System.ServiceModel.FaultException e)
            {
                throw new System.Runtime.InteropServices.COMException(e.Message);
            }
            catch (System.ServiceModel.CommunicationException ExceptionObj)
            {
                // Unlike the other methods, this passes the WCF message through instead of the
                // inactivity text.
                throw new System.Runtime.InteropServices.COMException(ExceptionObj.Message);
            }
            catch (System.TimeoutException ExceptionObj)
            {
                throw new System.Runtime.InteropServices.COMException(ExceptionObj.GetType().FullName + Message);
            }
            catch (System.Exception e)
            {
                throw new System.Runtime.InteropServices.COMException(e.GetType().FullName + e.Message);
            }
        }
        //*************************************
        public int ProgramLogin(object p_data_in, out object p_data_out, out string p_txtError)
        {
            try
            {
                // Stored before the cast so that InicializaServer can replay exactly what the
                // caller sent, even if the cast below fails.
                this.g_data_in = p_data_in;
                // The payload must be an object array. Any other type throws InvalidCastException,
                // which the last catch turns into a COMException.
                object[] pDataIN = (object[])p_data_in;
                object[] pDataOUT;
                int result = com.ProgramLogin(pDataIN, out pDataOUT, out p_txtError);
                p_data_out = pDataOUT;
                return result;

            }
            catch (System.ServiceModel.FaultException e)
            {
                throw new System.Runtime.InteropServices.COMException(e.Message);
            }
            catch (System.ServiceModel.CommunicationException e)
            {
                // A communication failure does not throw here. The caller gets 0, the boxed
                // integer 0 in place of an array, and the WCF message as error text.
                p_data_out = 0;
                p_txtError = e.Message;
                return 0;
            }
            catch (System.TimeoutException e)
            {
                // Timeouts are reported the same way: 0, a boxed 0 and the message.
                p_data_out = 0;
                p_txtError = e.Message;
                return 0;
            }
            catch (System.Exception e)
            {
                // Only the message is passed on here, without the type name.
                throw new System.Runtime.InteropServices.COMException(e.Message);
            }
        }


        //************************************
        public int Generic(object pDataIN, out object pDataOUT)
        {
            object[] opDataIN;
            // DBNull is sent as a one-element array holding an empty string. Any other non-array
            // value fails the cast outside the try.
            if (pDataIN is System.DBNull)
            {
                opDataIN = new object[1];
                opDataIN[0] = "";
            }
            else
                opDataIN = (object[])pDataIN;
            try
            {
                object[] pDataOUTOBJ;
                int resultado = com.Generic(opDataIN, out pDataOUTOBJ);
                pDataOUT = pDataOUTOBJ;
                return resultado;
            }
            catch (System.ServiceModel.FaultException e)
            {
                throw new System.Runtime.InteropServices.COMException(e.Message);
            }
            catch (System.ServiceModel.CommunicationException ExceptionObj)
            {
                // This call does not reconnect. Communication failures and timeouts both raise the
                // inactivity message.
                throw new System.Runtime.InteropServices.COMException(ExceptionObj.GetType().FullName + Message);
            }
            catch (System.TimeoutException ExceptionObj)
            {
                throw new System.Runtime.InteropServices.COMException(ExceptionObj.GetType().FullName + Message);
            }
            catch (System.Exception e)
            {
                throw new System.Runtime.InteropServices.COMException(e.GetType().FullName + e.Message);
            }
        }
        //************************************
        public DateTime BuscarFechaServidor()
        {
            try
            {
                // There is no retry. From here on, errors use the type name, two spaces and the
                // text.
                return com.BuscarFechaServidor();
            }
            catch (System.ServiceModel.FaultException e)
            {
                throw new System.Runtime.InteropServices.COMException(e.Message);
            }
            catch (System.ServiceModel.CommunicationException ExceptionObj)
            {
                throw new System.Runtime.InteropServices.COMException(ExceptionObj.GetType().FullName + "  " + Message);
            }
            catch (System.TimeoutException ExceptionObj)
            {
                throw new System.Runtime.InteropServices.COMException(ExceptionObj.GetType().FullName + "  " + Message);
            }
            catch (System.Exception e)
            {
                throw new System.Runtime.InteropServices.COMException(e.GetType().FullName + "  " + e.Message);
            }
        }
        //************************************************
        public void ActualizarSalidas(string pStCodProg)
        {
            try
            {
                // There is no retry. Failures surface as a COMException.
                com.ActualizarSalidas(pStCodProg);
            }
            catch (System.ServiceModel.FaultException e)
            {
                throw new System.Runtime.InteropServices.COMException(e.Message);
            }
            catch (System.ServiceModel.CommunicationException ExceptionObj)
            {
                throw new System.Runtime.InteropServices.COMException(ExceptionObj.GetType().FullName + "  " + Message);
            }
            catch (System.TimeoutException ExceptionObj)
            {
                throw new System.Runtime.InteropServices.COMException(ExceptionObj.GetType().FullName + "  " + Message);
            }
            catch (System.Exception e)
            {
                throw new System.Runtime.InteropServices.COMException(e.GetType().FullName + "  " + e.Message);
            }

        }
        //****************************************************
        public void BuscarPathProgramaArreglo(object pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out object pDataOUT)
        {
            try
            {
                // The program list must be an object array. A wrong type is caught by the last
                // catch.
                object[] pArrProgramaOBJ = (object[])pArrPrograma;
                object[] pDataOUTOBJ;
                com.BuscarPathProgramaArreglo(pArrProgramaOBJ, pStParams, pStTipUsua, pStCodUsua, out pDataOUTOBJ);
                pDataOUT = pDataOUTOBJ;
            }
            catch (System.ServiceModel.FaultException e)
            {
                throw new System.Runtime.InteropServices.COMException(e.Message);
            }
            catch (System.ServiceModel.CommunicationException ExceptionObj)
            {
                throw new System.Runtime.InteropServices.COMException(ExceptionObj.GetType().FullName + "  " + Message);
            }
            catch (System.TimeoutException ExceptionObj)
            {
                throw new System.Runtime.InteropServices.COMException(ExceptionObj.GetType().FullName + "  " + Message);
            }
            catch (System.Exception e)
            {
                throw new System.Runtime.InteropServices.COMException(e.GetType().FullName + "  " + e.Message);
            }
        }
        //****************************************
        public int GenerarRMT(object pDataIN)
        {
            try
            {
                // The cast is inside the try, so a wrong type comes back as a COMException with
                // the InvalidCastException type name.
                object[] opDataIN = (object[])pDataIN;
                return com.GenerarRMT(opDataIN);
            }
            catch (System.ServiceModel.FaultException e)
            {
                throw new System.Runtime.InteropServices.COMException(e.Message);
            }
            catch (System.ServiceModel.CommunicationException ExceptionObj)
            {
                throw new System.Runtime.InteropServices.COMException(ExceptionObj.GetType().FullName + "  " + Message);
            }
            catch (System.TimeoutException ExceptionObj)
            {
                throw new System.Runtime.InteropServices.COMException(ExceptionObj.GetType().FullName + "  " + Message);
            }
            catch (System.Exception e)
            {
                throw new System.Runtime.InteropServices.COMException(e.GetType().FullName + "  " + e.Message);
            }
        }
        //***************************************
        public void AsignaEmpresa(object pDataIN)
        {
            try
            {
                // Same casting rule as GenerarRMT. The call has no result to return.
                object[] opDataIN = (object[])pDataIN;
                com.AsignaEmpresa(opDataIN);
            }
            catch (System.ServiceModel.FaultException e)
            {
                throw new System.Runtime.InteropServices.COMException(e.Message);
            }
            catch (System.ServiceModel.CommunicationException ExceptionObj)
            {
                throw new System.Runtime.InteropServices.COMException(ExceptionObj.GetType().FullName + "  " + Message);
            }
            catch (System.TimeoutException ExceptionObj)
            {
                throw new System.Runtime.InteropServices.COMException(ExceptionObj.GetType().FullName + "  " + Message);
            }
            catch (System.Exception e)
            {
                throw new System.Runtime.InteropServices.COMException(e.GetType().FullName + "  " + e.Message);
            }
        }

        //*************************************
        public int EjecutarSQL(object pDataIN, out object pDataOUT, out string pStError)
        {
            object[] opDataIN;
            object[] pDataOUTOBJ;
            try
            {
                // The cast is inside the try. A wrong type is reported through the last catch, not
                // retried.
                opDataIN = (object[])pDataIN;
                int resultadoOBJ = com.EjecutarSQL(opDataIN, out pDataOUTOBJ, out pStError);
                pDataOUT = pDataOUTOBJ;
                return resultadoOBJ;
            }
            catch (System.ServiceModel.FaultException e)
            {
                throw new System.Runtime.InteropServices.COMException(e.Message);
            }
            catch (System.ServiceModel.CommunicationException)
            {
                // Reconnects, logs in again and runs the same SQL once more. If the first attempt
                // reached the server before failing, the statement may run twice.
                InicializaServer();
                // Cast again because the first cast's local is not definitely assigned inside the
                // catch.
                opDataIN = (object[])pDataIN;
                int resultadoOBJ = com.EjecutarSQL(opDataIN, out pDataOUTOBJ, out pStError);
                pDataOUT = pDataOUTOBJ;
                return resultadoOBJ;
            }
            catch (System.TimeoutException ExceptionObj)
            {
                // A timeout does not retry: the server may still be running the statement, so it
                // is not sent again.
                throw new System.Runtime.InteropServices.COMException(ExceptionObj.GetType().FullName + "  " + Message);
            }
            catch (System.Exception e)
            {
                throw new System.Runtime.InteropServices.COMException(e.GetType().FullName + "  " + e.Message);
            }
        }

        //*************************************
        public int Procesar(object pDataIn, out object pDataOut, out string pStError)
        {
            //Asigna los parametros recibidos a un nuevo formato
            try
            {
                // The cast is inside the try, so a wrong type becomes a COMException.
                object[] pDataInOBJ = (object[])pDataIn;
                object[] pDataOutOBJ;
                int resultadoOBJ = com.Procesar(pDataInOBJ, out pDataOutOBJ, out pStError);
                pDataOut = pDataOutOBJ;
                return resultadoOBJ;
            }
            catch (System.ServiceModel.FaultException e)
            {
                throw new System.Runtime.InteropServices.COMException(e.Message);
            }
            catch (System.ServiceModel.CommunicationException ExceptionObj)
            {
                // This call does not retry. Communication failures return 0 with a boxed 0 and the
                // WCF message instead of throwing.
                pDataOut = 0;
                pStError = ExceptionObj.Message;
                return 0;
            }
            catch (System.TimeoutException ExceptionObj)
            {
                // Timeouts are reported through the return values as well, not thrown.
                pDataOut = 0;
                pStError = ExceptionObj.Message;
                return 0;
            }
            catch (System.Exception e)
            {
                throw new System.Runtime.InteropServices.COMException(e.GetType().FullName + "  " + e.Message);
            }
        }
        //*************************************
        public int Progreso(object pDataIn, out object pDataOut, out string pStError)
        {
            object[] pDataInOBJ;
            object[] pDataOutOBJ;
            try
            {
                // The cast is inside the try. The catch blocks below cast again before retrying.
                pDataInOBJ = (object[])pDataIn;
                int resultadoOBJ = com.Progreso(pDataInOBJ, out pDataOutOBJ, out pStError);
                pDataOut = pDataOutOBJ;
                return resultadoOBJ;
            }
            catch (System.ServiceModel.FaultException e)
            {
                throw new System.Runtime.InteropServices.COMException(e.Message);
            }
            catch (System.ServiceModel.CommunicationException)
            {
                // Reconnects, logs in again and retries once. The retry is outside the try.
                InicializaServer();
                pDataInOBJ = (object[])pDataIn;
                int resultadoOBJ = com.Progreso(pDataInOBJ, out pDataOutOBJ, out pStError);
                pDataOut = pDataOutOBJ;
                return resultadoOBJ;
            }
            catch (System.TimeoutException)
            {
                // Timeouts retry the same way as communication failures.
                InicializaServer();
                pDataInOBJ = (object[])pDataIn;
                int resultadoOBJ = com.Progreso(pDataInOBJ, out pDataOutOBJ, out pStError);
                pDataOut = pDataOutOBJ;
                return resultadoOBJ;
            }
            catch (System.Exception e)
            {
                throw new System.Runtime.InteropServices.COMException(e.GetType().FullName + "  " + e.Message);
            }
        }
        //*************************************
        public int ConfirmarSimulacion(object pDataIn, out object pDataOut, out string pStError)
        {
            try
            {
                // Cast inside the try. This call never retries, and transport failures raise the
                // inactivity message.
                object[] pDataInOBJ = (object[])pDataIn;
                object[] pDataOutOBJ;
                int resultadoOBJ = com.ConfirmarSimulacion(pDataInOBJ, out pDataOutOBJ, out pStError);
                pDataOut = pDataOutOBJ;
                return resultadoOBJ;
            }
            catch (System.ServiceModel.FaultException e)
            {
                throw new System.Runtime.InteropServices.COMException(e.Message);
            }
            catch (System.ServiceModel.CommunicationException ExceptionObj)
            {
                throw new System.Runtime.InteropServices.COMException(ExceptionObj.GetType().FullName + "  " + Message);
            }
            catch (System.TimeoutException ExceptionObj)
            {
                throw new System.Runtime.InteropServices.COMException(ExceptionObj.GetType().FullName + "  " + Message);
            }
            catch (System.Exception e)
            {
                throw new System.Runtime.InteropServices.COMException(e.GetType().FullName + "  " + e.Message);
            }
        }
        //*************************************
        public int Calculo(object pDataIn, out object pDataOut, out string pStError)
        {
            try
            {
                // Cast inside the try. This call never retries.
                object[] pDataInOBJ = (object[])pDataIn;
                object[] pDataOutOBJ;
                int resultadoOBJ = com.Calculo(pDataInOBJ, out pDataOutOBJ, out pStError);
                pDataOut = pDataOutOBJ;
                return resultadoOBJ;
            }
            catch (System.ServiceModel.FaultException e)
            {
                throw new System.Runtime.InteropServices.COMException(e.Message);
            }
            catch (System.ServiceModel.CommunicationException ExceptionObj)
            {
                throw new System.Runtime.InteropServices.COMException(ExceptionObj.GetType().FullName + "  " + Message);
            }
            catch (System.TimeoutException ExceptionObj)
            {
                throw new System.Runtime.InteropServices.COMException(ExceptionObj.GetType().FullName + "  " + Message);
            }
            catch (System.Exception e)
            {
                throw new System.Runtime.InteropServices.COMException(e.GetType().FullName + "  " + e.Message);
            }
        }
        //*************************************
        public int Agregar(object pDataIn, out object pDataOut, out string pStError)
        {
            try
            {
                // Cast inside the try. This call never retries.
                object[] pDataInOBJ = (object[])pDataIn;
                object[] pDataOutOBJ;
                int resultadoOBJ = com.Agregar(pDataInOBJ, out pDataOutOBJ, out pStError);
                pDataOut = pDataOutOBJ;
                return resultadoOBJ;
            }
            catch (System.ServiceModel.FaultException e)
            {
                throw new System.Runtime.InteropServices.COMException(e.Message);
            }
            catch (System.ServiceModel.CommunicationException ExceptionObj)
            {
                throw new System.Runtime.InteropServices.COMException(ExceptionObj.GetType().FullName + "  " + Message);
            }
            catch (System.TimeoutException ExceptionObj)
            {
                throw new System.Runtime.InteropServices.COMException(ExceptionObj.GetType().FullName + "  " + Message);
            }
            catch (System.Exception e)
            {
                throw new System.Runtime.InteropServices.COMException(e.GetType().FullName + "  " + e.Message);
            }
        }
        //*************************************
        public int Programa(object pDataIn, out object pDataOut, out string pStError)
        {
            try
            {
                // Cast inside the try. This call never retries.
                object[] pDataInOBJ = (object[])pDataIn;
                object[] pDataOutOBJ;
                int resultadoOBJ = com.Programa(pDataInOBJ, out pDataOutOBJ, out pStError);
                pDataOut = pDataOutOBJ;
                return resultadoOBJ;
            }
            catch (System.ServiceModel.FaultException e)
            {
                throw new System.Runtime.InteropServices.COMException(e.Message);
            }
            catch (System.ServiceModel.CommunicationException ExceptionObj)
            {
                throw new System.Runtime.InteropServices.COMException(ExceptionObj.GetType().FullName + "  " + Message);
            }
            catch (System.TimeoutException ExceptionObj)
            {
                throw new System.Runtime.InteropServices.COMException(ExceptionObj.GetType().FullName + "  " + Message);
            }
            catch (System.Exception e)
            {
                throw new System.Runtime.InteropServices.COMException(e.GetType().FullName + "  " + e.Message);
            }
        }
        //*************************************
        public int ExecRemoteFunction(string FunctionName, object pDataIn, out object pDataOut, out string pStError)
        {
            try
            {
                // The function name is passed as given. Transport failures raise the inactivity
                // message without retrying.
                object[] pDataInOBJ = (object[])pDataIn;
                object[] pDataOutOBJ;
                int resultadoOBJ = com.ExecRemoteFunction(FunctionName, pDataInOBJ, out pDataOutOBJ, out pStError);
                pDataOut = pDataOutOBJ;
                return resultadoOBJ;
            }
            catch (System.ServiceModel.FaultException e)
            {
                throw new System.Runtime.InteropServices.COMException(e.Message);
            }
            catch (System.ServiceModel.CommunicationException ExceptionObj)
            {
                throw new System.Runtime.InteropServices.COMException(ExceptionObj.GetType().FullName + "  " + Message);
            }
            catch (System.TimeoutException ExceptionObj)
            {
                throw new System.Runtime.InteropServices.COMException(ExceptionObj.GetType().FullName + "  " + Message);
            }
            catch (System.Exception e)
            {
                throw new System.Runtime.InteropServices.COMException(e.GetType().FullName + "  " + e.Message);
            }
        }

        private void OnChannelFaulted(object sender, EventArgs e)
        {
        }


        public void Dispose()
        {
            // The channel is null if Set_Appserver was never called.
            if (com != null)
            {
                // WCF's Close throws on a faulted channel, so a faulted one is aborted instead.
                // The cast assumes the channel object implements IClientChannel, as WCF channel
                // proxies do.
                if (((System.ServiceModel.IClientChannel)(this.com)).State == System.ServiceModel.CommunicationState.Faulted)
                {
                    ((System.ServiceModel.IClientChannel)(this.com)).Abort();
                }
                else
                {
                    ((System.ServiceModel.IClientChannel)this.com).Close();
                }

            }
        }

    }
}
