// The start: does what the Unity player does at launch, and no more. It starts the stand-in
// servers (stubs/Servers), points the client's login server setting at them, loads the first scene
// through the engine stand-in and runs frames until Application.Quit, a frame count or a time limit.
//   Host [--frames N] [--seconds S] [--port P] [--scene-field NAME=VALUE] [--login USERNAME PASSWORD]
// The stand-in servers listen on 127.0.0.1:P (8090 unless given), the same each run, since the game
// remembers the server address it played on between runs.
// --scene-field sets a field of the first scene's controller, as the scene's data does in the engine
// (the scenes are not shipped), e.g. --scene-field modeGame=NORMAL.
// --login plays the player's part on the login screen: types the name and password into the login
// form and presses its login button, then confirms the server on the server form.
using System;
using System.Diagnostics;
using System.Threading;
using StandIn;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    public static int Main(string[] args)
    {
        int frames = int.MaxValue;
        double seconds = double.MaxValue;
        ScriptedPlayer player = null;
        int port = 8090;
        System.Collections.Generic.List<string> sceneFields = new System.Collections.Generic.List<string>();
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--frames") frames = int.Parse(args[++i]);
            else if (args[i] == "--seconds") seconds = double.Parse(args[++i], System.Globalization.CultureInfo.InvariantCulture);
            else if (args[i] == "--port") port = int.Parse(args[++i]);
            else if (args[i] == "--scene-field") sceneFields.Add(args[++i]);
            else if (args[i] == "--login") { player = new ScriptedPlayer(args[i + 1], args[i + 2]); i += 2; }
        }
        using (StandInServers servers = new StandInServers(port))
        {
            Environment.SetEnvironmentVariable("SERVER_LOGIN", servers.Address);
            Console.WriteLine("[host] stand-in servers at " + servers.Address);
            SceneManager.LoadScene("LoginScene");
            foreach (string field in sceneFields) SetSceneField(field);
            Stopwatch clock = Stopwatch.StartNew();
            string scene = null;
            for (int frame = 0; frame < frames && clock.Elapsed.TotalSeconds < seconds && !EngineLoop.QuitRequested; frame++)
            {
                EngineLoop.Tick();
                if (player != null) player.Play();
                string active = SceneManager.GetActiveScene().name;
                if (active != scene) Console.WriteLine("[host] scene " + (scene = active));
                Thread.Sleep(5);
            }
        }
        return 0;
    }

    /// <summary>Sets NAME=VALUE on the first scene's controller (a number, a flag, text or an enum name).</summary>
    public static void SetSceneField(string assignment)
    {
        string[] parts = assignment.Split('=', 2);
        MonoBehaviour controller = UnityEngine.Object.FindObjectOfType<LoginScene>();
        System.Reflection.FieldInfo field = controller.GetType().GetField(parts[0]);
        object value = field.FieldType.IsEnum ? Enum.Parse(field.FieldType, parts[1]) : Convert.ChangeType(parts[1], field.FieldType, System.Globalization.CultureInfo.InvariantCulture);
        field.SetValue(controller, value);
    }
}
