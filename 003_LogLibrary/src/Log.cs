/*
 * Gives callers a static way to log: every Write overload passes its arguments unchanged to one
 * shared LogInstance created with the class. GetInstance returns that same object, so settings
 * read from it govern these calls.
 */
using LogLibrary;
using System;

/// <summary>
/// Summary description for Log
/// </summary>
public class Log
{
    public static LogInstance GetInstance()
    {
        if (logInstance == null)
            logInstance = new LogInstance();

        return logInstance;
    }

    public enum LogLevels { Information, Debug, Success, Warning, Error, FatalError, All };

    static LogInstance logInstance = new LogInstance();

    /// <summary>
    /// An exception logged without a level is written at Error, because LogInstance supplies that
    /// default.
    /// </summary>
    public static void Write(Exception ex)
    { logInstance.Write(ex); }
    public static void Write(LogMessage msg)
    { logInstance.Write(msg); }
    public static void Write(string txt)
    { logInstance.Write(txt); }
    /// <summary>
    /// The object is turned into text by reflection over its public properties, then logged as a
    /// plain Information message.
    /// </summary>
    public static void Write(object oStruct)
    { logInstance.Write(oStruct); }
    public static void Write(Exception ex, LogLevels level)
    { logInstance.Write(ex, level); }
    public static void Write(string txt, LogLevels level)
    { logInstance.Write(txt, level); }
    public static void Write(string title, string txt)
    { logInstance.Write(title, txt); }
    public static void Write(string title, string txt, LogLevels level)
    { logInstance.Write(title, txt, level); }
    public static void Write(string title, string txt, string stackTrace, LogLevels level)
    { logInstance.Write(title, txt, stackTrace, level); }

}
