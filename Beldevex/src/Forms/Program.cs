using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Autofac;
using Beldevex.DB;
using AlmeTec;
using SolvaRo;
using Beldevex.WebService;
using TelvaRia.Tools;

namespace Beldevex.Forms
{
    public static class Program
    {
        private static ContainerBuilder _builder;
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Counts every process with this executable name, including this one, so more than one
            // means another copy is running. Under Mono the copies are found by their command line.
            var processes = Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName);
            bool firstInstance = processes.Length <= 1;
            if (LinuxHelper.IsLinuxOs())
                firstInstance = LinuxHelper.CountProcessesRunning(Path.GetFileName(typeof(Program).Assembly.Location)) <= 1;

            if (!firstInstance)
            {
                MessageBox.Show("Aplikacja jest już uruchomiona.", "Beldevex");
                return;
            }
            try
            {
                RegisterModules();
                RunDI();
            }
            catch (Exception e)
            {
                // Catches failures while building the container and resolving or starting the core
                // that escape Start.
                MessageBox.Show($"Wystapi błąd: {e.Message}", "Beldevex");
            }
        }

       
        
        private static void RunDI()
        {
            // Disposing the container disposes the forms its single instances hold, before Mono's
            // finalizers would.
            using (var oDIContainer = _builder.Build())
            using (var scope = oDIContainer.BeginLifetimeScope())
            {
                var oDIService = scope.Resolve<DependencyInjectionService>();
                // Must run before anything calls GetInstance, otherwise that call has no scope to
                // resolve from.
                oDIService.SetScope(scope);

                var oAppCore = scope.Resolve<BeldevexAppCore>();
                oAppCore.Start();
            }
        }
        
        
        private static void RegisterModules()
        {
            _builder = new ContainerBuilder();
            // Each call scans one assembly for Autofac modules; a part whose assembly is not
            // listed registers nothing.
            _builder.RegisterAssemblyModules(typeof(Program).Assembly);
            _builder.RegisterAssemblyModules(typeof(BeldevexDBModule).Assembly);
            _builder.RegisterAssemblyModules(typeof(AlmeTecModule).Assembly);
            _builder.RegisterAssemblyModules(typeof(SolvaRoModule).Assembly);
            _builder.RegisterAssemblyModules(typeof(BeldevexWebServiceModule).Assembly);
        }
    }
}
