/*
 * Measures how long a build took: the first argument is a start time of day in H:MM:SS or HH:MM:SS
 * form, optionally followed by a fraction such as .66, and the end is the current clock time. The
 * argument is first checked for length, then parsed by FunctionCheck into its AdjustArgs array,
 * which Main reads only after that check returns true. The start, end and elapsed times are then
 * printed in color.
 */
using System;

namespace Buildtime
{
    class Buildtime
    {
        static void Main(string[] args)
        {
            // Set once the leading zero for a one-digit hour has been printed, so that zero is
            // written a single time.
            bool leadingZeroWritten = false;

            FunctionCheck check = new FunctionCheck();

            if (args.Length < 1)
            {
                Console.ForegroundColor = ConsoleColor.Red;
                Console.WriteLine("Wrong parameter");
                check.PrintHelp();
                Console.ResetColor();
                Environment.Exit(0);
            }
            // The shortest accepted forms, 9:11:12 and 09:11:12, have 7 and 8 characters. This check
            // keeps the index reads in the check method within the string for both.
            if(args[0].Length < 7 || (args[0][1] != ':' && args[0].Length < 8))
            {
                Console.ForegroundColor = ConsoleColor.Red;
                Console.WriteLine("Wrong parameter");
                check.PrintHelp();
                Console.ResetColor();
                Environment.Exit(0);
            }
            if(!check.ValidtimeCheckandAdjust(args))
            {
                Console.ForegroundColor = ConsoleColor.Red;
                Console.WriteLine("Wrong format of time input");
                check.PrintHelp();
                Console.ResetColor();
                Environment.Exit(0);
            }

            DateTime endtime = DateTime.Now;
            // Both times are put on the same fixed date so that only their time of day differs
            // when subtracted.
            DateTime starttime = new DateTime(2018, 12, 20, check.AdjustArgs[0], check.AdjustArgs[1], check.AdjustArgs[2]);
            DateTime newEndtime = new DateTime(2018, 12, 20, endtime.Hour, endtime.Minute, endtime.Second);

            TimeSpan buildtime = newEndtime - starttime;
            // A negative span means the build crossed midnight: a start of 23:50:00 and an end of
            // 00:10:00 give -23:40:00, and adding one day gives 00:20:00.
            if (buildtime < TimeSpan.Zero)
            {
                buildtime += TimeSpan.FromDays(1);
            }

            Console.ForegroundColor = ConsoleColor.Cyan;
            Console.WriteLine("====================================================");
            Console.ForegroundColor = ConsoleColor.Green;
            Console.Write("Start time : ");

            // Echoes the argument up to any fraction and adds a zero when the hour has one digit,
            // so 9:11:12.66 prints as 09:11:12.
            for (int i = 0; i < args[0].Length; i++)
            {
                if (args[0][i] == '.')
                {  break;}
                else
                {
                    if (args[0][1] == ':')
                    {
                        if (leadingZeroWritten == false)
                        {
                            Console.Write("0");
                        }
                        leadingZeroWritten = true;
                    }
                }
                Console.Write(args[0][i]);
            }
            Console.Write("\n");
            Console.ForegroundColor = ConsoleColor.Magenta;
            Console.WriteLine("End time   : " + endtime.Hour.ToString("D2") + ":" + endtime.Minute.ToString("D2") + ":" + endtime.Second.ToString("D2"));

            Console.ForegroundColor = ConsoleColor.Yellow;
            // After the wrap the span is under one day, so Hours, Minutes and Seconds together
            // cover all of it.
            Console.WriteLine("build time : " + buildtime.Hours.ToString("D2") + ":" + buildtime.Minutes.ToString("D2") + ":" + buildtime.Seconds.ToString("D2"));
            Console.ForegroundColor = ConsoleColor.Cyan;
            Console.WriteLine("====================================================\n");
            Console.ResetColor();

        }
    }
}
