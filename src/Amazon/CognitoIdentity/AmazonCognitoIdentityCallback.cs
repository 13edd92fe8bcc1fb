/*
 * Delegate type called with an AmazonCognitoIdentityResult that wraps a typed response.
 */
namespace Amazon.CognitoIdentity
{
    public delegate void AmazonCognitoIdentityCallback<TResponse>(AmazonCognitoIdentityResult<TResponse> result);
}
