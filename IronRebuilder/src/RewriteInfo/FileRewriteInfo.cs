/*
 * Names an assembly to process and whether its changes are saved.
 */
namespace IronRebuilder.RewriteInfo;

public record FileRewriteInfo(string Path, bool Rewrite);
