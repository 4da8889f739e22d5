using System;

namespace AttestOnlineSync
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
        }
    }
}
