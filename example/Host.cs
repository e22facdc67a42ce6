/*
 * Creates the plugin and disposes it at once, logging its start.
 */
#:project ../src/Plugin.csproj

using (new Plugin.IxtanoPlugin())
{
}
