/*
 * Prints the resource text for each argument name, or a not-found note, then AbortedByUser.
 */
using System;
using JaltaTix;

foreach (var name in args) {
    var text = Resources.ResourceManager.GetString(name, Resources.Culture);
    Console.WriteLine(text == null ? $"{name}: no such resource" : $"{name}: {text}");
}
Console.WriteLine($"AbortedByUser: {Resources.AbortedByUser}");
