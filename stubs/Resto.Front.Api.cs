// Stand-in for the plugin API of iikoFront, the host program that loads this plugin.
using System;

namespace Resto.Front.Api
{
    public interface IFrontPlugin : IDisposable
    {
    }

    public static class PluginContext
    {
        public static readonly PluginLog Log = new PluginLog();
    }

    public class PluginLog
    {
        public void Error(string message) => Console.WriteLine("ERROR " + message);
        public void Error(string message, Exception exception) => Console.WriteLine("ERROR " + message + " " + exception.Message);
        public void Info(string message) => Console.WriteLine("INFO " + message);
        public void Warn(string message) => Console.WriteLine("WARN " + message);
    }
}
