/*
 * One static method that takes a URL string and returns without using it.
 */
using System;
namespace WelteVex
{
    public class JumpToIE
    {
        public static void OpenUrlInIE(String url)
        {
        }
    }
}
