/*
 * Console helpers for colored output that resets colors afterwards, prompted line input, and
 * English ordinal suffixes for integers.
 */
namespace brirelio.Next;

public static class ConsoleHelper
{
    public static void WriteLineInColor(string text, ConsoleColor color)
    {
        Console.ForegroundColor = color;
        Console.WriteLine(text);
        Console.ResetColor();
    }

    public static string? ReadLine(string prompt)
    {
        Console.WriteLine(prompt);
        return Console.ReadLine();
    }

    /// <summary>
    /// Tens digit 1 forces th, so 12 gives 12th; otherwise the last digit picks the suffix, so 22
    /// gives 22nd.
    /// </summary>
    public static string ToOrdinalString(this int number) =>
        number + (number % 100 / 10 == 1 ? "th" : (number % 10) switch { 1 => "st", 2 => "nd", 3 => "rd", _ => "th" });
}
