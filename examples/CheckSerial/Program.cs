/*
 * Prints whether the first command-line argument is in Series.List; with no argument, args[0]
 * throws.
 */
using System;
using SeriNo;

namespace CheckSerial
{
    public class Program
    {
        public static void Main(string[] args)
        {
            var listed = Series.List.Contains(args[0]);
            Console.WriteLine(listed ? $"{args[0]} is a listed serial" : $"{args[0]} is not listed");
        }
    }
}
