using System;

namespace Audio_Module_Maker
{
    /// <summary>
    /// Natural ordering for file and folder names: digit runs compare by value, so "2.mp3" sorts
    /// before "10.mp3". Letters compare case-insensitively and other characters by ordinal.
    /// </summary>
    public class StringLogicalComparer
    {
        //Provides string comparison methods for "natural/logical ordering"
        //(e.g.noting that "10A" comes after "9Z").
        // Like string.Compare, it returns ...
        //    a negative value if s1 less than s2,
        //     0 if s1 equals s2, and
        //     a positive value if s1 greater than s2.
        public static int Compare(string s1, string s2)
        {
            if (s1 == null && s2 == null)
            {
                return 0;
            }
            else if (s1 == null)
            {
                return -1;
            }
            else if (s2 == null)
            {
                return 1;
            }
            else if (s1.Equals(string.Empty) && s2.Equals(string.Empty))
            {
                return 0;
            }
            else if (s1.Equals(string.Empty))
            {
                return -1;
            }
            else if (s2.Equals(string.Empty))
            {
                return 1;
            }

            // A name that starts with neither a letter nor a digit sorts first, e.g. "_b" before
            // "a".
            bool s1IsLetterOrDigit = char.IsLetterOrDigit(s1, 0);
            bool s2IsLetterOrDigit = char.IsLetterOrDigit(s2, 0);

            //perform early bail-outs:
            if (s1IsLetterOrDigit && !s2IsLetterOrDigit)
            {
                return 1;
            }
            else if (!s1IsLetterOrDigit && s2IsLetterOrDigit)
            {
                return -1;
            }

            int i1 = 0;
            int i2 = 0;
            int result = 0;
            do
            {
                // At any one position, a digit sorts before any other character, and a non-letter
                // sorts before a letter.
                bool s1IsDigit = char.IsDigit(s1, i1);
                bool s2IsDigit = char.IsDigit(s2, i2);
                if (!s1IsDigit && !s2IsDigit)
                {
                    bool s1IsLetter = char.IsLetter(s1, i1);
                    bool s2IsLetter = char.IsLetter(s2, i2);

                    if ((s1IsLetter && s2IsLetter) || (!s1IsLetter && !s2IsLetter))
                    {
                        if (s1IsLetter && s2IsLetter)
                        {
                            result = char.ToLower(s1[i1]).CompareTo(char.ToLower(s2[i2]));
                        }
                        else
                        {
                            result = s1[i1].CompareTo(s2[i2]);
                        }
                        if (result != 0) return result;

                    }
                    else if (!s1IsLetter && s2IsLetter)
                    {
                        return -1;
                    }
                    else if (s1IsLetter && !s2IsLetter)
                    {
                        return 1;
                    }
                }
                else if (s1IsDigit && s2IsDigit)
                {
                    // CompareNum leaves i1 and i2 on the last digit of each run, and the
                    // increments below then step past it.
                    result = CompareNum(s1, ref i1, s2, ref i2);
                    if (result != 0) return result;
                }
                else if (s1IsDigit)
                {
                    return -1;
                }
                else if (s2IsDigit)
                {
                    return 1;
                }
                i1++;
                i2++;
                // When one name is a prefix of the other, the shorter one sorts first, e.g. "ab"
                // before "abc".
                if ((i1 >= s1.Length) && (i2 >= s2.Length))
                {
                    return 0;
                }
                else if (i1 >= s1.Length)
                {
                    return -1;
                }
                else if (i2 >= s2.Length)
                {
                    return 1;
                }
            } while (i2 < s2.Length);
            return -1; //we should never reach here
        }

        //Compares (ordinal) characters in s1 to characters in s2 beginning
        //at the index values indicated by ref parameters i1 and i2.
        //Method leaves index value i1 and i2 providing the position of
        //last character read from s1 and s2.
        //This method appropriately handles leading zeros for in embedded
        //integers.
        private static int CompareNum(string s1, ref int i1, string s2, ref int i2)
        {
            //Scan past zeros, keeping count...
            int nzStart1; //non-zero start
            int end1;
            int nzStart2; //non-zero start
            int end2;
            ScanNumEnd(s1, i1, out end1, out nzStart1);
            ScanNumEnd(s2, i2, out end2, out nzStart2);
            int nz1 = i1;
            i1 = end1 - 1;
            int nz2 = i2;
            i2 = end2 - 1;
            // These are run lengths without leading zeros, and an all-zero run gets 0 because
            // nzStart reaches end. A longer length means a larger number, e.g. "10" sorts above
            // "9".
            int nzLength1 = end1 - nzStart1;
            int nzLength2 = end2 - nzStart2;
            //Compare lengths...
            if (nzLength1 < nzLength2)
            {
                return -1;
            }
            else if (nzLength1 > nzLength2)
            {
                return 1;
            }
            //Compare from left-to-right, while characters are equal...
            for (int j1 = nzStart1, j2 = nzStart2; j1 <= i1; j1++, j2++)
            {
                int result = s1[j1].CompareTo(s2[j2]);
                if (result != 0) return result;
            }
            //Finally, fall back to comparing number of zeros...
            int numZeros1 = end1 - nz1;
            int numZeros2 = end2 - nz2;
            // When the values are equal, the run with more leading zeros sorts first, e.g. "007"
            // before "7".
            if (numZeros1 == numZeros2) return 0;
            if (numZeros1 > numZeros2) return -1;
            return 1;
        }

        private static void ScanNumEnd(string s, int start, out int end, out int nzStart)
        {
            nzStart = start; // nzStart is index to first non-zero digit, or to last zero digit if number is all zeros 
            end = start;
            bool countZeros = true;
            while (char.IsDigit(s, end))
            {
                if (countZeros && s[end].Equals('0'))
                {
                    nzStart++;
                }
                else countZeros = false;
                end++;
                // char.IsDigit throws when the index equals the length, so the scan has to stop at
                // the end of the string.
                if (end >= s.Length) break;
            }
        }
    }
}
