/*
 * Tests that the registration validator refuses malformed codes with a SecurityException, each
 * failure with its own message.
 */
using System.Security;
using SyveTix;
using Xunit;

namespace FormsLite.Tests
{
  public class RegistrationValidatorTests
  {
    /// <summary>
    /// The thirty-six symbols a code may use; the index of '0' in it drives the check value built
    /// below.
    /// </summary>
    private const string Alphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";

    [Fact]
    public void ACodeWithACharacterOutsideTheAlphabetIsRefused()
    {
      SecurityException ex = Assert.Throws<SecurityException>(
        () => new RegistrationValidator().Validate("Acme Payroll", "ABCD_EFGH", -69));
      Assert.Equal("There is an invalid character in the registration code.", ex.Message);
    }

    [Fact]
    public void ACodeWhoseCheckValueIsMissingOrWrongIsRefused()
    {
      // A fifteen-symbol code that does not fit the company name fails with the general message.
      SecurityException ex = Assert.Throws<SecurityException>(
        () => new RegistrationValidator().Validate("ACME", "AAAAAAAAAAAAAAA", -69));
      Assert.Equal("Invalid registration info.  Please check your company name and registration key.", ex.Message);

      // The last three characters decode to the digits "000": a check value no body can sum to.
      string code = "AAAAAAAAAAAA";
      for (int i = 12; i < 15; i++) {
        // Each character is the alphabet index of '0' plus a name character's code, modulo 36. For
        // i = 12, 'A' is 65 and (26 + 65) % 36 = 19, giving T; 'C' gives V and 'M' gives 5, so the
        // code ends TV5.
        code += Alphabet[(Alphabet.IndexOf('0') + (byte)"ACME"[i % 4]) % 36];
      }
      ex = Assert.Throws<SecurityException>(() => new RegistrationValidator().GetAccountingPackage("ACME", code, -69));
      Assert.Equal("Invalid registration info, the check digit is not correct.", ex.Message);
    }
  }
}
