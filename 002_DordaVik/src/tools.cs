/*
 * Returns the pos-th field of source split on spliter, counting from one; empty fields count, so
 * a||b with pos 3 gives b.
 */
using System;

namespace DordaVik
{
    public class tools
    {


        public static string getDestPosStrBySpliter(string source,int pos,string spliter="|")
        {
            string[] sArray = source.Split(new string[] { spliter }, StringSplitOptions.None);
            return sArray[pos - 1];
        }

        

    }
}
