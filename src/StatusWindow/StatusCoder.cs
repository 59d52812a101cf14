/*
 * Converts between a hexadecimal status string and a list of error numbers held as decimal
 * strings. Each set bit maps to one error number equal to its bit position, counted from the
 * lowest bit of the rightmost digit.
 */
using System.Collections.Generic;
using System.Linq;
using System;

namespace BELRINIX.StatusWindow
{
    public class StatusCoder {
       public StatusCoder() {}

        /// <summary>
        /// Walks the digits from the right. For "1A", 'A' gives errors 1 and 3, and '1' at digit 1
        /// gives 4, so the result is "1","3","4". A non-hex character throws.
        /// </summary>
        public List<String> statusDecode(String statusCode) {
            List<String> showError = new List<String>();
            for(int k = 0; k < statusCode.Length; k++){
                String hexDigit = statusCode[statusCode.Length-(k+1)].ToString();
                String binary = Convert.ToString(Convert.ToInt32(hexDigit,16),2);
                for (int i = binary.Length; i > 0; i--)
                {
                    String binaryDigit = binary[i-1].ToString();
                    if (binaryDigit.Equals("1"))
                    {
                        int errorNumber = (binary.Length-i)+k*4;
                        showError.Add(errorNumber.ToString());
                    }
                }
            }
            return showError;
        }

        public string statusEncode(List<String> showError)
        {
            List<int> usableError = new List<int>();
            // Duplicate entries collapse, and any non-numeric entry makes int.Parse throw.
            usableError.AddRange(showError.ConvertAll(x => int.Parse(x)).Distinct());
            String statusCode = "";
            // Builds four lowercase hex digits, so only errors 0 to 15 are encoded. For
            // "1","3","4" this gives "001a".
            for (int j = 0; j < 4; j++)
            {
                String binary = "";
                for (int i = 0; i < 4; i++)
                {
                    if (usableError.Contains(i + j * 4))
                    {
                        binary = "1" + binary;
                    }
                    else
                    {
                        binary = "0" + binary;
                    }
                }
                statusCode = Convert.ToString(Convert.ToInt32(binary, 2), 16) + statusCode;
            }
            return statusCode;
        }
    }
}
