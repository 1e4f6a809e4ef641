// Stand-in for the devices that the testers talk to: a simulated Elmo drive (UDP and TCP) and a
// simulated PWBus axis (TCP), both on 127.0.0.1. Not the devices' firmware; written from the testers' callers.
using System;
using System.Threading;

namespace DeviceSim
{
    public static class Program
    {
        // Usage: DeviceSim.exe [elmoPort] [pwbusPort]   (defaults 5006 and 5000)
        public static void Main(string[] args)
        {
            int elmoPort = args.Length > 0 ? int.Parse(args[0]) : 5006;
            int pwbusPort = args.Length > 1 ? int.Parse(args[1]) : 5000;
            var drive = new ElmoDriveSim();
            drive.Start(elmoPort);
            var axis = new PWBusAxisSim();
            axis.Start(pwbusPort);
            Console.WriteLine("Elmo drive on 127.0.0.1:{0} (UDP and TCP), PWBus axis on 127.0.0.1:{1} (TCP). Ctrl+C ends.", elmoPort, pwbusPort);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
