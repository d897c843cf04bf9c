    /// <summary>
    /// This class provides some utility methods for handling numeral conversions.
    /// </summary>
    internal sealed class HexConverter {
        /// <summary>converts the passed hexacharacter into an int</summary>
        /// <param name="hexCharacter">this must be a character, which represents a number in the hexadecimal numeral system
        /// (allowed range: [0..9, a..f, A..F])
        /// </param>
        /// <returns>the int value, which the hexadecimal numeral represents; -1 for illegal hexCharacter</returns>
        public static int HexDigitToValue(char hexCharacter) {
            if (hexCharacter >= '0' && hexCharacter <= '9') { // decimal numbers
                // 48 is the code of '0', so '7' gives 7.
                return hexCharacter - 48;
            } else if (hexCharacter >= 'a' && hexCharacter <= 'f') { // small hexcharacters
                // For example, 'c' gives 12.
                return hexCharacter - 'a' + 10;
            } else if (hexCharacter >= 'A' && hexCharacter <= 'F') { // capital hexcharacters
                return hexCharacter - 'A' + 10;
            } else {
                // Any other character, including whitespace or signs, yields -1 rather than
                // throwing.
                return -1;
            }
        }

        /// <summary>returns the hexadecimal numeral for the passed parameter as a character</summary>
        /// <param name="number">this must be an interger value between 0 and 15</param>
        public static char ValueToHexDigit(int number) {
            // Values above 9 come out as lowercase letters; 97 is 'a', so 11 gives 'b'.
            if (number <= 9) {
                return  (char) (number + 48);
            } else {
                return (char) ((number - 10) + 97); // letters
            }
        }

    }
