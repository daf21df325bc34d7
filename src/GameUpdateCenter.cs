using System;

public class GameUpdateCenter
{
    /// <summary>
    /// Below 1000 the whole number, else K, M, B or T with at most two decimals: 1500 gives "1.5K".
    /// </summary>
    public static string Func_单位转换(double value)
    {
        string[] units = { "", "K", "M", "B", "T" };
        int i = 0;
        while (value >= 1000 && i < units.Length - 1)
        {
            value /= 1000;
            i++;
        }
        decimal shown = i == 0 ? Math.Floor((decimal)value) : Math.Floor((decimal)value * 100) / 100;
        return shown.ToString("0.##") + units[i];
    }
}
