// Stand-in for the phone: the program's start. It prints the current page after the start and after each command line
// read from standard input, until "quit" or the input's end.
using System;

namespace LormeVex.EsDnevnikMob.Host
{
    public static class Program
    {
        public static void Main()
        {
            var phone = new Phone();
            var line = string.Empty;
            while (line != null && line != "quit")
            {
                Console.Write(phone.Input(line));
                line = Console.ReadLine();
            }
        }
    }
}
