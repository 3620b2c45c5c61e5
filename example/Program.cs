using System;
using CSharpParser;

// Prints, for each argument, what Parse returns beside the argument's length.
class Program
{
  static void Main(string[] args)
  {
    Parser parser = new Parser();
    foreach (string arg in args)
      Console.WriteLine(arg + " -> " + parser.Parse(arg) + " of " + arg.Length);
  }
}
