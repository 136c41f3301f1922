// Stand-in for the hospital information system (HIS): it loads DordaVik.dll, calls
// InsuBusiness.<Method>(json) with the JSON of a file and prints the reply — the HIS's part, no more.
using System;
using System.IO;
using System.Reflection;
using System.Text;

static class Program
{
    [STAThread]
    static int Main(string[] args)
    {
        if (args.Length != 2)
        {
            Console.Error.WriteLine("usage: HisHost <Init|GetPatientInfo|Register|FeeUpload|Settlement|AgentFun|Download|PlatformDirectConnect> <input.json>");
            return 2;
        }
        Assembly dll = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DordaVik.dll"));
        object insu = Activator.CreateInstance(dll.GetType("DordaVik.InsuBusiness"));
        string reply = (string)insu.GetType().GetMethod(args[0]).Invoke(insu, new object[] { File.ReadAllText(args[1], Encoding.UTF8) });
        Console.OutputEncoding = new UTF8Encoding(false);
        Console.WriteLine(reply);
        return 0;
    }
}
