namespace UtilityOperation.AnotherOperation
{
    /// <summary>
    /// The code's hidden strings pass through here. They stay hidden: each is handed back as it
    /// was given, so messages, host names and file names show in their encoded form.
    /// </summary>
    public static class AnotherCall
    {
        public static string DecodingString(string strEncoded)
        {
            return strEncoded;
        }
    }
}

// The program's own namespaces that MainWindow imports; nothing in them is called.
namespace LibOptions { }
namespace License { }
namespace VeriOptions { }
namespace EmailEngineUtil { }
