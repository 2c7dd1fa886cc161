/*
 * One list entry from contents.json: its shown name and its address.
 */
namespace teldeno.Models;

public class Content
{
    public string Name { get; set; } = "";
    public string Url { get; set; } = "";
}
