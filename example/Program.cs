/*
 * Runs each string codec on the first command-line argument and prints the cipher and its
 * decryption, then prints what the dongle queries return for the optional second argument,
 * reporting exceptions from two of those queries instead of letting them end the run.
 */
using System;

namespace Example
{
    // Usage: dotnet run --project example -- <text> [dongle path]
    class Program
    {
        static void Main(string[] args)
        {
            // A missing argument becomes an empty string, so the program also runs with no
            // arguments.
            string text = args.Length > 0 ? args[0] : "";
            string path = args.Length > 1 ? args[1] : "";

            string cipher = belbenor.StringCipher.Encrypt(text);
            Console.WriteLine("StringCipher.Encrypt: " + cipher);
            Console.WriteLine("StringCipher.Decrypt: " + belbenor.StringCipher.Decrypt(cipher));

            belbenor.StringDecoder decoder = new belbenor.StringDecoder();
            cipher = decoder.EncryptText(text);
            Console.WriteLine("StringDecoder.EncryptText: " + cipher);
            Console.WriteLine("StringDecoder.DecryptText: " + decoder.DecryptText(cipher));

            // The brackets make an empty code visible; this call is not wrapped in Show, so an
            // exception here ends the run.
            Console.WriteLine("GetDogCode: [" + belbenor.App.GetDogCode(1, true, path) + "]");
            Show("dogIdIsSame2", () => belbenor.App.dogIdIsSame2().ToString());
            Show("getusername2", () => belbenor.App.getusername2() + " " + global::App.Trading.AppState.softuser.mc);
        }

        static void Show(string name, Func<string> call)
        {
            try
            {
                Console.WriteLine(name + ": " + call());
            }
            catch (Exception ex)
            {
                // Walks down to the innermost exception so that a wrapping exception's message
                // gives way to the root cause.
                Exception inner = ex;
                while (inner.InnerException != null)
                {
                    inner = inner.InnerException;
                }
                Console.WriteLine(name + ": " + inner.GetType().Name + ": " + inner.Message);
            }
        }
    }
}
