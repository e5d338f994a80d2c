// The start: builds scene 0, as the built game does, then runs the commands typed on standard input.
using System;

Session.Load("splash");
string line;
while ((line = Console.ReadLine()) != null && Session.Do(line)) { }
if (UnityEngine.Engine.quitRequested) Console.WriteLine("quit");
