using System;

public class FunctionCheck
{
    public void PrintHelp()
    {
        Console.ForegroundColor = ConsoleColor.Green;
        Console.WriteLine("Buildtime V1.0.3 (RW)\nExample:\nBuildtime 09:11:12\nBuildtime %time%");
    }

    /// <summary>
    /// Holds hour, minute and second after a successful check. It is only filled as far as the
    /// check got before returning false.
    /// </summary>
    public int[] AdjustArgs = new int[3];

    public bool ValidtimeCheckandAdjust(string[] Thisargs)
    {
        int Targsnum = 0;
        int Targsnum1 = 0;
        //check for time length 10:00:00 or 09:11:12.66
        if (Thisargs[0][1] == ':')
        {
            // Subtracting 48, the code of '0', turns a digit character into its value, so '7'
            // gives 7.
            Targsnum1 = (int)Thisargs[0][0] - 48;
            if(Targsnum1 > 9 || Targsnum1 < 0)
            {  return false; }
            AdjustArgs[0] = Targsnum1;

            Targsnum = (int)Thisargs[0][2] - 48;
            Targsnum1 = (int)Thisargs[0][3] - 48;
            if (Targsnum > 5 || Targsnum < 0)
            {  return false; }
            if (Targsnum1 > 9 || Targsnum1 < 0)
            {  return false; }

            // This joins the tens and units digits, so '4' and '7' give 47.
            Targsnum *= 10;
            Targsnum += Targsnum1;
            AdjustArgs[1] = Targsnum;
            if (Thisargs[0][4] != ':')
            {  return false; }

            Targsnum = (int)Thisargs[0][5] - 48;
            Targsnum1 = (int)Thisargs[0][6] - 48;
            if (Targsnum > 5 || Targsnum < 0)
            {  return false; }
            if (Targsnum1 > 9 || Targsnum1 < 0)
            {  return false; }

            Targsnum *= 10;
            Targsnum += Targsnum1;
            AdjustArgs[2] = Targsnum;
            return true;
        }
        else if(Thisargs[0][2] == ':')
        {
            Targsnum = (int)Thisargs[0][0] - 48;
            Targsnum1 = (int)Thisargs[0][1] - 48;
            if (Targsnum > 2 || Targsnum < 0)
            {  return false; }
            if (Targsnum1 > 9 || Targsnum1 < 0)
            {  return false; }
            Targsnum *= 10;
            Targsnum += Targsnum1;

            // A tens digit of 2 still allows 29, so the full hour is checked here.
            if (Targsnum > 23)
            {  return false; }
            AdjustArgs[0] = Targsnum;

            Targsnum = (int)Thisargs[0][3] - 48;
            Targsnum1 = (int)Thisargs[0][4] - 48;
            if (Targsnum > 5 || Targsnum < 0)
            {  return false; }
            if (Targsnum1 > 9 || Targsnum1 < 0)
            {  return false; }

            Targsnum *= 10;
            Targsnum += Targsnum1;
            AdjustArgs[1] = Targsnum;
            if (Thisargs[0][5] != ':')
            {  return false; }

            Targsnum = (int)Thisargs[0][6] - 48;
            Targsnum1 = (int)Thisargs[0][7] - 48;
            if (Targsnum > 5 || Targsnum < 0)
            {  return false; }
            if (Targsnum1 > 9 || Targsnum1 < 0)
            {  return false; }

            Targsnum *= 10;
            Targsnum += Targsnum1;
            AdjustArgs[2] = Targsnum;
            return true;
        }
        // Neither index 1 nor index 2 holds a colon.
        return false;
    }
}
