/*
 * Read-only view of a UI element that belongs to another process, giving its screen box, whether
 * its text is editable or selected, the selected text and where its parts sit on screen, its
 * supported pattern ids, and its parent for walking up the element tree.
 */
namespace DeepL.Utilities.Automation;

public interface IExternalUiElement
{
  public ProcessInfo            SourceProcess                   { get; }
  public int                    SourceProcessId                 { get; }
  
  public AutomationBoundingBox  AutomationBoundingBox           { get; }

  public bool                   IsTextEditable                  { get; }
  public bool                   HasTextSelection                { get; }

  public string                 TextSelection                   { get; }
  public AutomationBoundingBox[] TextSelectionBoundingBoxParts  { get; }
  public AutomationBoundingBox  FullTextSelectionBoundingBox    { get; }

  public string[]               SupportedPatternIds             { get; }

  public IExternalUiElement     GetParent();
}
