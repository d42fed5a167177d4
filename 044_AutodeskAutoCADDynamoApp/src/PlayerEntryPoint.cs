/*
 * Starts the external player process and ties its lifetime to AutoCAD. On the first Execute, while
 * no server exists, a Dynamo model is built in runner mode along with a PlayerHostAcad and its app
 * process, the workflows, a controller and a PlayerServer. The server's listening port is handed
 * to the app process, and the whole chain is kept in static fields. The player is launched only
 * when the app process is TERMINATED. After launch the open callback fires, and AutoCAD Idle
 * events are watched until the process ends, at which point the close callbacks fire and a
 * runner-mode model is shut down.
 */
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DynamoApp;
using DynamoPlayer;
using System;
using System.Linq;

namespace Autodesk.AutoCAD.DynamoApp
{
    internal class PlayerEntryPoint
    {
        // listen for player's close event
        private static event System.Action PlayerClosed;
        static string language;
        static PlayerServer _playerServer;

        /// <summary>
        /// The static constructor runs once, so the language code is captured once and BeginQuit is
        /// subscribed only once.
        /// </summary>
        static PlayerEntryPoint()
        {
            PlayerEntryPoint.language = LocaleManager.GetLanguageISOCode();
            Autodesk.AutoCAD.ApplicationServices.Core.Application.BeginQuit += OnAcadClosed;
        }

        /// <summary>
        ///     This is executed by the plug-in entry point.
        /// </summary>
        ///
        internal static void Execute(string hostname, string samplepath, string helplink, string releaseVer, bool asPlayer
            , System.Action playeropen, System.Action playerclose)
        {
            if (_playerServer == null)
            {
                // Creates dynamo model in dynamo player mode 
                AcDynamo.Instance.CreateDynamo(true);

                AcDynamoRuntime.DynamoState = AcDynamoRuntime.DynamoModelState.RUNNER;

                // Creates dynamo host
                var dynamoHost = new PlayerHostAcad(AcDynamoRuntime.DynamoModel, new DynamoPlayerLogger<PlayerHostDynamoDefault>())
                {
                    AppProcess = new DynamoPlayerAppProcess()
                };

                // Dynamo player manifest handler 
                var workflows = new DynamoModelWorkflows(dynamoHost, new DynamoPlayerLogger<DynamoModelWorkflows>());

                // Setup to receive manifest commands from the client
                var dynamoController = new DynamoController(
                    new DynamoControllerImplementation(
                        dynamoHost,
                        workflows,
                        new DynamoPlayerLogger<DynamoControllerImplementation>()));

                // setup listener port 
                _playerServer = new PlayerServer(dynamoHost, new DynamoPlayerLogger<PlayerServer>(), dynamoController);
                // The port returned by the server is stored on the app process, and StartPlayer
                // later passes it to the player as its --port argument.
                dynamoHost.AppProcess.Port = _playerServer.Start(PlayerServer.Owner.ACAD);
            }

            if (GetPlayerAppProcessFromHost() == null || GetPlayerHostClientFromHost() == null)
            {
                // Shouldn't occur
                DynamoPlayerLogger.Default?.LogError("Null app process or AutoCAD client on startup");
                return;
            }

            // If the player process is in any state other than TERMINATED, the call returns
            // without launching and without adding callbacks.
            if (!(GetPlayerAppProcessFromHost()?.State == DynamoPlayer.PlayerAppProcess.AppState.TERMINATED))
            {
                return;
            }

            // The active drawing's name is passed to the player as its document name.
            var docname = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Name;

            // Creates player process
            (GetPlayerAppProcessFromHost() as DynamoPlayerAppProcess).StartPlayer(hostname, docname, language, samplepath, helplink, releaseVer, asPlayer);

            if (playeropen != null)
            {
                playeropen();
            }
            // Close callbacks accumulate across launches until onAcadIdle fires and clears them.
            PlayerClosed += playerclose;

            // register IDLE event
            Autodesk.AutoCAD.ApplicationServices.Core.Application.Idle += onAcadIdle;
        }

        private static void OnAcadClosed(object sender, Autodesk.AutoCAD.ApplicationServices.BeginQuitEventArgs e)
        {
            if (GetPlayerAppProcessFromHost()?.State != PlayerAppProcess.AppState.TERMINATED)
            {
                // Kill the player if it is running.
                // This is an important detail; otherwise Dynamo player will keep AutoCAD active.
                GetPlayerAppProcessFromHost().Terminate();
            }
        }

        /// <summary>
        ///     Retrieves the player app process from the host.
        /// </summary>
        ///
        private static PlayerAppProcess GetPlayerAppProcessFromHost()
        {
            // This returns null when the server has not been created yet or its host is not a
            // PlayerHostDynamo.
            return (_playerServer?.PlayerHost as PlayerHostDynamo)?.AppProcess;
        }

        private static PlayerHostDynamo GetPlayerHostClientFromHost()
        {
            // Gets host client
            return _playerServer?.PlayerHost as PlayerHostDynamo;
        }

        /// <summary>
        /// The handler is polled on every AutoCAD idle and does nothing until the player process
        /// reaches TERMINATED. It then runs once: it fires the close callbacks and unsubscribes
        /// from Idle, so the next launch must register again. Only a RUNNER model is shut down, and
        /// an OPEN editor model is left running.
        /// </summary>
        private static void onAcadIdle(object sender, EventArgs e)
        {
            if (GetPlayerAppProcessFromHost()?.State == PlayerAppProcess.AppState.TERMINATED)
            {
                if (PlayerClosed != null)
                {
                    //this also unsubs all the delegates
                    PlayerClosed();
                    PlayerClosed -= PlayerClosed;
                }

                Autodesk.AutoCAD.ApplicationServices.Core.Application.Idle -= onAcadIdle;

                // Handles shutdown of host
                if (AcDynamoRuntime.DynamoState == AcDynamoRuntime.DynamoModelState.RUNNER)
                {
                    // Setting the state to SHUTDOWN makes the next AcadDynamoPlayer.Execute create
                    // a new model instead of reusing this one.
                    GetPlayerHostClientFromHost().HandleHostShutdown();
                    AcDynamoRuntime.DynamoState = AcDynamoRuntime.DynamoModelState.SHUTDOWN;
                }
            }
        }
    }
}
