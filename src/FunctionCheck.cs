/*
 * Validates a time-of-day string and splits it into hour, minute and second. The position of the
 * first colon picks either the one-digit or the two-digit hour layout. Each character pair is
 * turned into numbers and range-checked before being stored in AdjustArgs.
 */
using System;

public class FunctionCheck
{
    public void PrintHelp()
    {
        Console.ForegroundColor = ConsoleColor.Green;
        Console.WriteLine("Buildtime V1.0.3 (RW)\nExample:\nBuildtime 09:11:12\nBuildtime %time%");
    }

    /// <summary>
    /// Holds the hour, minute and second from the last successful check. When the check returns
    /// false, the fields before the failing one may already be overwritten.
    /// </summary>
    public int[] AdjustArgs = new int[3];

    public bool ValidtimeCheckandAdjust(string[] args)
    {
        int value = 0;
        int digit = 0;
        //check for time length 10:00:00 or 09:11:12.66
        if (args[0][1] == ':')
        {
            // Subtracting 48, the code of '0', turns a digit character into its value, so '7'
            // gives 7. Any other character lands outside 0 to 9 and is rejected.
            digit = (int)args[0][0] - 48;
            if(digit > 9 || digit < 0)
            {  return false; }
            AdjustArgs[0] = digit;

            value = (int)args[0][2] - 48;
            digit = (int)args[0][3] - 48;
            // Keeping the tens digit at 5 or less holds minutes and seconds within 0 to 59.
            if (value > 5 || value < 0)
            {  return false; }
            if (digit > 9 || digit < 0)
            {  return false; }

            value *= 10;
            value += digit;
            AdjustArgs[1] = value;
            if (args[0][4] != ':')
            {  return false; }

            value = (int)args[0][5] - 48;
            digit = (int)args[0][6] - 48;
            if (value > 5 || value < 0)
            {  return false; }
            if (digit > 9 || digit < 0)
            {  return false; }

            value *= 10;
            value += digit;
            // Characters after the seconds, such as a .66 fraction, are not examined.
            AdjustArgs[2] = value;
            return true;
        }
        else if(args[0][2] == ':')
        {
            value = (int)args[0][0] - 48;
            digit = (int)args[0][1] - 48;
            if (value > 2 || value < 0)
            {  return false; }
            if (digit > 9 || digit < 0)
            {  return false; }
            value *= 10;
            value += digit;

            // A value digit of 2 still allows 29, so the full hour is checked here.
            if (value > 23)
            {  return false; }
            AdjustArgs[0] = value;

            value = (int)args[0][3] - 48;
            digit = (int)args[0][4] - 48;
            if (value > 5 || value < 0)
            {  return false; }
            if (digit > 9 || digit < 0)
            {  return false; }

            value *= 10;
            value += digit;
            AdjustArgs[1] = value;
            if (args[0][5] != ':')
            {  return false; }

            value = (int)args[0][6] - 48;
            digit = (int)args[0][7] - 48;
            if (value > 5 || value < 0)
            {  return false; }
            if (digit > 9 || digit < 0)
            {  return false; }

            value *= 10;
            value += digit;
            AdjustArgs[2] = value;
            return true;
        }
        // Neither index 1 nor index 2 holds a colon, so neither layout matches.
        return false;
    }
}
