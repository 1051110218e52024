// The start: does Unity's part for the home base. It loads the scene, runs its frames, prints the
// screen and reads typed commands in place of the mouse.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace BeastBreaker.Examples
{
    public static class Program
    {
        public static void Main()
        {
            HomeBaseScene.Register();
            SceneManager.LoadScene("HomeBase");
            FrameLoop.Step();
            FrameLoop.Step();

            var screen = new Screen();
            Console.Write(screen.Print());
            string command;
            while ((command = Console.ReadLine()) != null && command.Trim() != "quit")
            {
                var error = screen.Run(command);
                if (error != null)
                {
                    Console.WriteLine(error);
                    continue;
                }
                FrameLoop.Step();
                Console.Write(screen.Print());
            }
        }
    }
}
