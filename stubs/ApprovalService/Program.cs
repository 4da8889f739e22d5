// STAND-IN: start of the approval-service stand-in: ApprovalService.exe --port <n> --data <folder>
using System;
using System.Threading;

namespace ApprovalService
{
    static class Program
    {
        static void Main(string[] args)
        {
            int port = 0;
            string data = "data";
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
                else if (args[i] == "--data") data = args[i + 1];
            }
            using (var server = new ApprovalServer(port, data))
            {
                Console.WriteLine($"Attestservice (stand-in) lyssnar på http://127.0.0.1:{server.Port}/ med data i {data}");
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
