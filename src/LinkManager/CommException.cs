/*
 * Defines an exception that carries only a message, passed unchanged to the base Exception.
 */
using System;

namespace LinkManager
{
    /// <devdoc>
    /// <para>通信エラーの例外です。メッセージは画面に表示されます。
    /// </para>
    /// </devdoc>
    public class CommException : Exception
    {
        public CommException(string message) : base(message)
        {
        }
    }
}
