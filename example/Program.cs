// Does the desktop module's part: creates KNmLivac, connects and logs in, then makes a few calls.
// Usage: Example.exe host port user password
namespace Example
{
    using System;
    using KNmLivacBD;

    static class Program
    {
        static int Main(string[] args)
        {
            var livac = new KNmLivac();
            // One object serves both the module calls and the MIDAS call below.
            IKNmLivac module = livac;
            Midas.IAppServer midas = livac;

            // Fewer than four arguments make the args indexing throw IndexOutOfRangeException here
            // or at the login.
            module.Set_Appserver(args[0], args[1]);
            object dataOut;
            string error;
            int login = module.ProgramLogin(new object[] { args[2], args[3] }, out dataOut, out error);
            Console.WriteLine("ProgramLogin: " + login + " " + error);
            // Only a result of 1 stops the run; any other result goes on to the calls.
            if (login == 1)
                return 1;

            Console.WriteLine("BuscarFechaServidor: " + module.BuscarFechaServidor());

            int generic = module.Generic(new object[] { "uno", 2 }, out dataOut);
            Console.WriteLine("Generic: " + generic + " " + string.Join(",", (object[])dataOut));

            int recsOut;
            object parameters = new object[] { "p1" }, ownerData = "";
            object records = midas.AS_GetRecords("Empleados", -1, out recsOut, 0, "", ref parameters, ref ownerData);
            Console.WriteLine("AS_GetRecords: " + recsOut + " " + records);

            livac.Dispose();
            return 0;
        }
    }
}
