// Stand-in for the AWS SDK's AmazonCognitoIdentityResult<TResponse>: a bare result type (no Cognito calls are made).
namespace Amazon.CognitoIdentity
{
	/// <summary>The result of a Cognito Identity call; carries nothing here.</summary>
	public class AmazonCognitoIdentityResult<TResponse>
	{
	}
}
