// Stand-in for the host: Rhino's application, plug-in loading, commands and command-line prompts.
// The command line is the console: lines are written to standard output and every prompt reads
// its answer from the next line of standard input.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Rhino.Commands;
using Rhino.DocObjects;

namespace Rhino
{
    public static class RhinoApp
    {
        internal static readonly Dictionary<string, Command> s_commands = new Dictionary<string, Command>(StringComparer.OrdinalIgnoreCase);

        public static event EventHandler Idle;

        /// <summary>Raised by the host when it has nothing else to do.</summary>
        public static void RaiseIdle() => Idle?.Invoke(null, EventArgs.Empty);

        public static void WriteLine(string message) => Console.WriteLine(message);

        /// <summary>
        /// Does nothing here; Rhino gives keyboard focus to its main window.
        /// </summary>
        public static void SetFocusToMainWindow() { }

        public static Result ExecuteCommand(RhinoDoc document, string commandName)
        {
            // The whole string must be one registered English command name, matched without regard
            // to case; Rhino runs it as a macro that can carry options and several commands.
            if (!s_commands.TryGetValue(commandName, out Command command))
            {
                WriteLine($"Unknown command: {commandName}");
                return Result.UnknownCommand;
            }
            return command.Run(document, RunMode.Interactive);
        }

        /// <summary>Writes the prompt and reads its answer; null when input has ended.</summary>
        internal static string Ask(string prompt)
        {
            Console.Write(prompt + ": ");
            return Console.ReadLine()?.Trim();
        }
    }
}

namespace Rhino.Commands
{
    public enum Result { Success = 0, Cancel = 1, Nothing = 2, Failure = 3, UnknownCommand = 4 }
    public enum RunMode { Interactive = 0 }

    [Flags]
    public enum Style { ScriptRunner = 2 }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class CommandStyleAttribute : Attribute
    {
        public CommandStyleAttribute(Style styles) { }
    }

    public abstract class Command
    {
        public abstract string EnglishName { get; }
        protected virtual string CommandContextHelpUrl => "";
        protected abstract Result RunCommand(RhinoDoc doc, RunMode mode);
        internal Result Run(RhinoDoc doc, RunMode mode) => RunCommand(doc, mode);
    }
}

namespace Rhino.Input
{
    public static class RhinoGet
    {
        /// <summary>The answer lists object numbers, counted from 1 in the order the objects were added.</summary>
        public static Result GetMultipleObjects(string prompt, bool acceptNothing, ObjectType filter, out ObjRef[] rhObjects)
        {
            // The filter is ignored, so any object can be picked; Rhino lets the user pick only
            // objects of the given types.
            rhObjects = null;
            string answer = RhinoApp.Ask(prompt);
            if (answer == null) return Result.Cancel;
            if (answer.Length == 0) return Result.Nothing;
            List<RhinoObject> objects = RhinoDoc.ActiveDoc.Objects.ToList();
            var picked = new List<ObjRef>();
            foreach (string word in answer.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (!int.TryParse(word, out int number) || number < 1 || number > objects.Count) return Result.Cancel;
                picked.Add(new ObjRef(objects[number - 1]));
            }
            rhObjects = picked.ToArray();
            return Result.Success;
        }

        public static Result GetString(string prompt, bool acceptNothing, ref string outputString)
        {
            string answer = RhinoApp.Ask(prompt);
            if (answer == null) return Result.Cancel;
            if (answer.Length == 0 && !acceptNothing) return Result.Nothing;
            outputString = answer;
            return Result.Success;
        }
    }
}

namespace Rhino.PlugIns
{
    public enum LoadReturnCode { Success = 1 }
    public enum LoadPlugInResult { Success = 0, SuccessAlreadyLoaded = 1, ErrorUnknown = 2 }

    public abstract class PlugIn
    {
        private static readonly Dictionary<Guid, string> s_loaded = new Dictionary<Guid, string>();

        protected virtual LoadReturnCode OnLoad(ref string errorMessage) => LoadReturnCode.Success;

        public static string PathFromId(Guid pluginId) => s_loaded.TryGetValue(pluginId, out string path) ? path : null;

        public static bool PlugInExists(Guid id, out bool loaded, out bool loadProtected)
        {
            loaded = s_loaded.ContainsKey(id);
            loadProtected = false;
            return loaded;
        }

        /// <summary>
        /// Loads the assembly, reads its id from its GuidAttribute, creates its PlugIn and its
        /// commands, then calls OnLoad. A command name that is taken already is not registered again.
        /// </summary>
        public static LoadPlugInResult LoadPlugIn(string path, out Guid plugInId)
        {
            plugInId = Guid.Empty;
            if (!File.Exists(path)) return LoadPlugInResult.ErrorUnknown;
            Assembly assembly = Assembly.Load(File.ReadAllBytes(path));
            plugInId = new Guid(assembly.GetCustomAttribute<GuidAttribute>().Value);
            if (s_loaded.ContainsKey(plugInId)) return LoadPlugInResult.SuccessAlreadyLoaded;

            Type[] types = assembly.GetTypes().Where(t => !t.IsAbstract).ToArray();
            var plugIn = (PlugIn)Activator.CreateInstance(types.Single(t => t.IsSubclassOf(typeof(PlugIn))));
            foreach (Command command in types.Where(t => t.IsSubclassOf(typeof(Command))).Select(Activator.CreateInstance))
            {
                if (RhinoApp.s_commands.ContainsKey(command.EnglishName))
                    RhinoApp.WriteLine($"Command {command.EnglishName} exists already; {command.GetType().Name} is not registered");
                else
                    RhinoApp.s_commands.Add(command.EnglishName, command);
            }

            s_loaded.Add(plugInId, Path.GetFullPath(path));
            string errorMessage = "";
            if (plugIn.OnLoad(ref errorMessage) == LoadReturnCode.Success) return LoadPlugInResult.Success;
            RhinoApp.WriteLine(errorMessage);
            return LoadPlugInResult.ErrorUnknown;
        }
    }
}

namespace Rhino.Runtime
{
    public static class HostUtils
    {
        /// <summary>
        /// Always false here; Rhino reports whether its interface uses a dark theme.
        /// </summary>
        public static bool RunningInDarkMode => false;
    }
}
