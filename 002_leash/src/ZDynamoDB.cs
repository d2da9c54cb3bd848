using System;
using System.Security;
using System.Text;
using System.Collections;
using System.Globalization;
using System.Security.Cryptography;

/// <summary>
/// Signs DynamoDB requests with AWS Signature Version 4 and sends them. The hashers and ms_oSB are
/// shared statics, so calls must not overlap.
/// </summary>
public static class ZDynamoDB 
{
	// Constants used by Signature
	private const string ISO8601BasicDateTimeFormat = "yyyyMMddTHHmmssZ";
	private const string ISO8601BasicDateFormat = "yyyyMMdd";
	private const string Scheme = "AWS4";
	private const string Algorithm = "HMAC-SHA256";
	private const string Terminator = "aws4_request";
	private const string DateHeaderName = "x-amz-date";
	private const string TargetHeaderName = "x-amz-target";
	private const string ContentType = "application/x-amz-json-1.0";
	private const string Service = "dynamodb";
	/// <summary>
	/// Must name the same headers as the canonical request in PutItem, lowercase and in the same
	/// sorted order. Changing one means changing both.
	/// </summary>
	private const string SignedHeaders = "content-length;content-type;host;x-amz-date;x-amz-target";

	// Misc private variables
	private static readonly byte[] TerminatorBytes = Encoding.UTF8.GetBytes(Terminator);
	
	// A Sha256 Hash object to reuse
	static HashAlgorithm ms_oHasher = HashAlgorithm.Create("SHA-256");
	
	// A keyed hash object to reuse
	static KeyedHashAlgorithm ms_oKeyedHasher = KeyedHashAlgorithm.Create("HMACSHA256");
	
	// A StringBuilder to reuse, initialize minimally
	static StringBuilder ms_oSB = new StringBuilder(256);

	// only one op at a time...
	static ZDynamoOperation ms_oOperation = null;

	// user configured
	public static string AccessKeyId { get; set; }
	public static string SecretAccessKey { get; set; }
	public static string Region { get; set; }

	/// <summary>
	/// PutItem registers this with ZProcessor. Once the operation reports done, it is cleared and
	/// this callback unregisters itself.
	/// </summary>
	private static void Process()
	{
		if( ms_oOperation.Process() )
		{
			ms_oOperation = null;
			ZProcessor.Unregister(new ZProcessor.Delegate(Process));
		}
	}

	public static ZDynamoOperation PutItem( string sTable, Hashtable oData )
	{
		Hashtable item = new Hashtable();
		item.Add("TableName", sTable);
		item.Add("Item", oData);
		string sData = ZMiniJSON.Encode(item);

		// Operation object
		string sMethod = "POST";
		ZDynamoOperation oOp = new ZDynamoOperation();
		oOp.Method = sMethod;
		
		// Strings to use in signature below
		DateTime oToday = leash.core.time.AppTime.Now;
		// The date part must match the credential scope date and the Credential field. Invariant
		// culture keeps the digits fixed across locales.
		string sDateFormatted = FormatDateTime(oToday,ISO8601BasicDateFormat);
		string sAmzDate = FormatDateTime(oToday,ISO8601BasicDateTimeFormat);
		string sAmzTarget = "DynamoDB_20120810.PutItem";
		string sHost = "dynamodb."+Region+".amazonaws.com";
		string sUrl = "https://"+sHost+"/";
		
		// Bytes as UTF8
		byte[] aDataBytes = Encoding.UTF8.GetBytes(sData);
		
		// Compute Hash of data in UTF8
		string sDataHash = ToHex(ComputeHash(aDataBytes));
		
		// Compose Canonical Request
		ms_oSB.Length = 0;
		ms_oSB.Append(sMethod);
		// Path "/", then an empty query string line.
		ms_oSB.Append("\n/\n\n");
		ms_oSB.Append("content-length:");
		ms_oSB.Append(aDataBytes.Length);
		ms_oSB.Append("\n");
		ms_oSB.Append("content-type:");
		ms_oSB.Append(ContentType);
		ms_oSB.Append("\n");
		ms_oSB.Append("host:");      
		ms_oSB.Append(sHost);
		ms_oSB.Append("\n");
		ms_oSB.Append(DateHeaderName);
		ms_oSB.Append(":");
		ms_oSB.Append(sAmzDate);
		ms_oSB.Append("\n");
		ms_oSB.Append(TargetHeaderName);
		ms_oSB.Append(":");
		ms_oSB.Append(sAmzTarget);
		ms_oSB.Append("\n");
		// A blank line ends the header block before the signed header list.
		ms_oSB.Append("\n");
		ms_oSB.Append(SignedHeaders);
		ms_oSB.Append("\n");
		ms_oSB.Append(sDataHash);
		// Take the text out before ToHex, which clears and reuses ms_oSB.
		string sCanonicalRequest = ms_oSB.ToString();
		
		// Hash the canonical request
		string sCanonicalRequestHash = ToHex(ComputeHash(Encoding.UTF8.GetBytes(sCanonicalRequest)));
		
		// Compose the String to Sign
		string sCredentialScope = String.Format("{0}/{1}/{2}/{3}", sDateFormatted, Region, Service, Terminator);
		// Scope is date/region/service/aws4_request, and the Authorization header repeats it.
		ms_oSB.Length = 0;
		ms_oSB.AppendFormat("{0}-{1}\n{2}\n{3}\n", Scheme, Algorithm, sAmzDate, sCredentialScope);
		ms_oSB.Append(sCanonicalRequestHash);
		string sSignString = ms_oSB.ToString();
		
		// Compose the Signing Key
		byte[] signingKey = ComposeSigningKey(SecretAccessKey, Region, sDateFormatted, Service);
		
		// Sign the String to Sign with the Derived Key
		byte[] aSignatureBinary = HMACSignText(sSignString, signingKey);
		
		// Convert the signature to Lower Case Hexadecimal
		string sSignature = ToHex(aSignatureBinary);
		
		// Compose Authorization Header
		ms_oSB.Length = 0;
		ms_oSB.Append(Scheme);
		ms_oSB.Append("-");
		ms_oSB.Append(Algorithm);
		ms_oSB.Append(" ");
		ms_oSB.Append("Credential=");
		ms_oSB.Append(AccessKeyId);
		ms_oSB.Append("/");
		ms_oSB.Append(sDateFormatted);
		ms_oSB.Append("/");
		ms_oSB.Append(Region);
		ms_oSB.Append("/");
		ms_oSB.Append(Service);
		ms_oSB.Append("/"); 
		ms_oSB.Append(Terminator);
		ms_oSB.Append(", ");
		ms_oSB.Append("SignedHeaders=");
		ms_oSB.Append(SignedHeaders);
		ms_oSB.Append(", ");
		ms_oSB.Append("Signature=");
		ms_oSB.Append(sSignature);
		string sAuthorization = ms_oSB.ToString();

		// Send Request
		Hashtable oHeaders = new Hashtable();
		oHeaders.Add("Authorization",sAuthorization);
		oHeaders.Add("host",sHost);
		oHeaders.Add(DateHeaderName,sAmzDate);
		oHeaders.Add(TargetHeaderName,sAmzTarget);
		oHeaders.Add("content-type",ContentType);
		// Header values must be strings, because ZDynamoOperation.Execute casts each one.
		oHeaders.Add("content-length",aDataBytes.Length.ToString());

		oOp.Execute(sUrl,oHeaders,aDataBytes);

		// Only one operation is tracked, so a later PutItem replaces this one.
		ms_oOperation = oOp;
		ZProcessor.Register(new ZProcessor.Delegate(Process));
		return oOp;
	}

	public static String FormatDateTime( DateTime dt, string formatString) 
	{
		return dt.ToString(formatString, CultureInfo.InvariantCulture);
	}
	
	/// <summary>
	/// Clears the shared ms_oSB, so callers must take any text built in it first. Bytes {0x0a,
	/// 0xff} give "0aff".
	/// </summary>
	private static string ToHex( byte[] aBytes )
	{
		ms_oSB.Length = 0;
		for (int ii = 0; ii < aBytes.Length; ii++)
		{
			ms_oSB.Append(aBytes[ii].ToString("x2"));
		}
		return ms_oSB.ToString();
	}
	
	// Compute the Dervied Signing Key to use for signing.
	public static byte[] ComposeSigningKey( string awsSecretAccessKey, string region, string date, string service ) 
	{
		char[] aChars = null;

		try
		{
			// This is the AWS4 in "AWS4<thesecretaccesskey>"
			aChars = (Scheme + awsSecretAccessKey).ToCharArray();
			
			// DateKey is a hash of the Date formatted string with aChars
			byte[] aDateKey = HMACSignText(date, Encoding.UTF8.GetBytes(aChars));
			
			// RegionKey is a hash of the Region with a DateKey
			byte[] aRegionKey = HMACSignText(region, aDateKey);
			
			// ServiceKey is a hash of the Servicet with a RegionKey
			byte[] aServiceKey = HMACSignText(service, aRegionKey);
			
			// Key chain: HMAC("AWS4" + secret, date), then region, service and "aws4_request".
			// Each step is keyed with the previous output.
			return HMACSignBinary(TerminatorBytes, aServiceKey);
		}
		finally
		{
			if (aChars != null) 
			{
				// Wipes the char copy of the secret once the key is derived or on failure.
				Array.Clear(aChars, 0, aChars.Length);
			}
		}
	}
	
	// Compute a HMAC hash of binary data with binary key
	public static byte[] HMACSignBinary( byte[] data, byte[] key ) 
	{
		// Empty key or data throws, so empty date, region or service text fails here.
		if ((key == null) || (key.Length == 0)) 
		{
			throw new ArgumentNullException("key", "Please specify a Secret Signing Key.");
		}
		if ((data == null) || (data.Length == 0)) 
		{
			throw new ArgumentNullException("data", "Please specify data to sign.");
		}
		// The shared HMAC is rekeyed on every call.
		ms_oKeyedHasher.Key = key;
		return ms_oKeyedHasher.ComputeHash(data);
	}

	// Compute a HMAC hash of the bytes of a string with byte key
	public static byte[] HMACSignText( string sText, byte[] key ) 
	{
		byte[] aText = Encoding.UTF8.GetBytes(sText);
		return HMACSignBinary(aText, key);
	}
	  
	// compute Sha256 Hash
	private static byte[] ComputeHash(byte[] aBytes) 
	{
		return ms_oHasher.ComputeHash(aBytes);
	}
}
