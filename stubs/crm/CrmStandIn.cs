// Stand-in for the CRM program that the launcher starts (cProgram in src/Program.cs); the real CRM is not rebuilt.
// It prints its working folder and the customer URL that it reads from custURL.txt in the folder above, then exits.
using System;
using System.IO;

static class CrmStandIn
{
    static void Main()
    {
        string cCustURL = File.ReadAllText(Path.Combine("..", "custURL.txt"));
        Console.WriteLine("CRM started in " + Environment.CurrentDirectory + " for " + cCustURL);
    }
}
