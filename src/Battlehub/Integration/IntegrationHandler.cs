/*
 * Declares a void callback type taking one IntegrationArgs argument.
 */
namespace Battlehub.Integration
{
	public delegate void IntegrationHandler(IntegrationArgs args);
}
