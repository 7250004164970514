namespace KNmLivacBD
{
    using System;
    using Midas;
    using System.Runtime.InteropServices;

    /// <summary>
    /// This is the COM-visible contract the desktop module calls. Its order and signatures make up
    /// the vtable, so members may only be added at the end.
    /// </summary>
    [ComVisible(true), Guid("D0D1772F-28C2-4C4B-8950-A8F0D51E83A1")]
    public interface IKNmLivac
    {
        /// <summary>
        /// Must be called before any other member, because it creates the channel every call uses.
        /// </summary>
        void Set_Appserver(string host, string port);
        /// <summary>
        /// A return of 1 means the login failed. Transport errors return 0 with the message in the
        /// error text.
        /// </summary>
        int ProgramLogin(object p_data_in, out object p_data_out, out string p_txtError);
        int Generic(object pDataIN, out object pDataOUT);
        DateTime BuscarFechaServidor();
        void ActualizarSalidas(string pStCodProg);
        void BuscarPathProgramaArreglo(object pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out object pDataOUT);
        int GenerarRMT(object pDataIN);
        void AsignaEmpresa(object pDataIN);
        int EjecutarSQL(object pDataIN, out object pDataOUT, out string pStError);
        int Procesar(object pDataIn, out object pDataOut, out string pStError);
        int Progreso(object pDataIn, out object pDataOut, out string pStError);
        int ConfirmarSimulacion(object pDataIn, out object pDataOut, out string pStError);
        int Calculo(object pDataIn, out object pDataOut, out string pStError);
        int Agregar(object pDataIn, out object pDataOut, out string pStError);
        int Programa(object pDataIn, out object pDataOut, out string pStError);
        int ExecRemoteFunction(string FunctionName, object pDataIn, out object pDataOut, out string pStError);
    }
}
