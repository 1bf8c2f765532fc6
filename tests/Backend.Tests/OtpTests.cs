/*
 * Checks the TOTP authenticator against a reference HMAC-SHA1 computation, and the password
 * generator's character classes and length cap. ReferenceTotp is first checked against the RFC
 * 6238 test vector, then gives the expected code for the authenticator in the same time step.
 */
using System.Security.Cryptography;
using System.Text;
using JalraRo.Radix.Security.Otp;
using JalraRo.Radix.Security.Passwords;

namespace Backend.Tests;

/// <summary>
/// One-time codes (004 OtpAuthenticator) and generated passwords (004 PasswordGenerator). GetOtp
/// takes no time, so the code is compared with an RFC 6238 reference computed here for the same
/// time step; the reference itself is checked against the RFC's SHA1 test vector (T = 59).
/// </summary>
public class OtpTests
{
    private const string RfcSecret = "12345678901234567890";

    [Fact]
    public void Totp_code_matches_the_rfc6238_reference_for_the_current_time_step()
    {
        // T = 59 with 30-second steps gives counter 59 / 30 = 1.
        Assert.Equal("94287082", ReferenceTotp(Encoding.ASCII.GetBytes(RfcSecret), 59 / 30, 8));

        // The comparison below only holds if this secret yields the same key as RfcSecret.
        var authenticator = new OtpAuthenticator("GEZDGNBVGY3TQOJQGEZDGNBVGY3TQOJQ", OtpAlgorithm.Sha1) { TotpInterval = 30, CodeLength = 8 };
        long step;
        OtpResult result;
        do
        {
            // Repeats when a step boundary falls between reading the clock and GetOtp, so the
            // reference and the authenticator use the same step.
            step = DateTimeOffset.UtcNow.ToUnixTimeSeconds() / 30;
            result = authenticator.GetOtp();
        } while (step != DateTimeOffset.UtcNow.ToUnixTimeSeconds() / 30);

        Assert.Equal(ReferenceTotp(Encoding.ASCII.GetBytes(RfcSecret), step, 8), result.Otp);
        Assert.InRange(result.RemainingSeconds, 1, 30);

        // No length is set here; the code is only expected to be six digits.
        var sha512 = new OtpAuthenticator("gezd gnbv gy3t qojq", OtpAlgorithm.Sha512).GetOtp();
        Assert.Matches("^[0-9]{6}$", sha512.Otp);
    }

    [Theory]
    [InlineData(PasswordComplexity.Low, "abc0")]
    [InlineData(PasswordComplexity.Medium, "aA0")]
    [InlineData(PasswordComplexity.High, "aA0!")]
    public void Generated_password_contains_the_character_classes_of_its_complexity(PasswordComplexity complexity, string classes)
    {
        // Generate(1000) below returning 64 characters shows the last argument caps the length.
        var generator = new PasswordGenerator(PasswordComplexity.Medium, 14, 1, 64);
        var password = generator.Generate(20, complexity);

        Assert.Equal(20, password.Length);
        Assert.Equal(classes.Contains('a'), password.Any(char.IsLower));
        Assert.Equal(classes.Contains('A'), password.Any(char.IsUpper));
        Assert.Equal(classes.Contains('0'), password.Any(char.IsDigit));
        Assert.Equal(classes.Contains('!'), password.Any(c => !char.IsLetterOrDigit(c)));
        Assert.Equal(64, generator.Generate(1000, complexity).Length);
    }

    private static string ReferenceTotp(byte[] key, long counter, int digits)
    {
        var message = BitConverter.GetBytes(counter);
        if (BitConverter.IsLittleEndian)
            Array.Reverse(message);
        var hash = HMACSHA1.HashData(key, message);
        // The low nibble of the last hash byte picks an offset from 0 to 15.
        var offset = hash[19] & 0xF;
        // Four bytes from that offset, big-endian, with the top bit cleared so the value stays
        // non-negative.
        var binary = ((hash[offset] & 0x7F) << 24) | (hash[offset + 1] << 16) | (hash[offset + 2] << 8) | hash[offset + 3];
        // Keeps the last digits (modulo 10^8 for eight) and left-pads with zeros.
        return (binary % (int)Math.Pow(10, digits)).ToString().PadLeft(digits, '0');
    }
}
