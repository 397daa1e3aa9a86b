/*
 * Hash of a licence's terms: MD5 over the object's public properties, as "Name=Value" pairs in
 * name order, written as upper-case hex (32 characters).
 */
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace CryptoHashLibrary
{
    public static class MD5HashGenerator
    {
        public static string GenerateKey(object sourceObject)
        {
            var terms = string.Join(";", sourceObject.GetType().GetProperties()
                .OrderBy(p => p.Name).Select(p => p.Name + "=" + p.GetValue(sourceObject, null)));
            using (var md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(terms)).Select(b => b.ToString("X2")));
        }
    }
}
