using System.Text;
using DeepL.Utilities.DI;
using DiffPlex;
using DiffPlex.Chunkers;
using DiffPlex.DiffBuilder;
using DiffPlex.DiffBuilder.Model;

namespace DeepL.Utilities.Text;

/// <inheritdoc />
sealed class TextDiffer : ITextDiffer, IContainerInstance {
    /// <inheritdoc />
    public TextDiffResult Diff(string oldText, string newText) {
        //NOTE: Ignore case here, as change of capitalization is not important for the user when comparing code outputs.
        var diffResult = SideBySideDiffBuilder.Diff(Differ.Instance, oldText, newText,
                                                    ignoreCase: true, ignoreWhiteSpace: false,
                                                    lineChunker: new LineChunker(), wordChunker: new WordChunker());

        //NOTE: HasDifferences == false means there are zero lines in the NewText because it's just *one* line that is unchanged.
        // We have to take care of the trivial case where no lines are different for this to work.
        if (!diffResult.NewText.HasDifferences) {
            // No differences gives an empty list rather than a single Unchanged entry.
            return new(oldText, newText, []);
        }

        var allTextDifferences = BuildTextDiffs(diffResult);
        return new(oldText, newText, allTextDifferences);
    }

    /// <summary>
    /// Walks the new-text side and merges consecutive pieces of the same kind into one TextDiff.
    /// FromIndex and DiffTextLength count characters of the rebuilt new text, with '\n' between
    /// real lines. The newline is appended before the next line's pieces, so it joins the preceding
    /// run. For example, unchanged line "ab" followed by changed line "c" gives Unchanged "ab\n"
    /// (from 0, length 3), then Changed "c" (from 3, length 1).
    /// </summary>
    private static IList<TextDiff> BuildTextDiffs(SideBySideDiffModel diffResult) {
        var currentTextDiffType = TextDiffType.Unchanged;
        StringBuilder? currentUnchangedTextDiffList = new StringBuilder();
        var fromIndex = 0;
        var currentIndex = 0;
        //NOTE: The usage of DiffPlex in this method probably can be optimized with the capabilities of the library.
        // Since the output of TextDiffer is used to compare C# Code snippets in our Integrationtests project, we chose
        // the easy way out to test it.
        var allTextDifferences = new List<TextDiff>();
        var isFirstLine = true;
        foreach (var line in diffResult.NewText.Lines) {
            // Imaginary lines are placeholders and add no newline. No newline precedes the first
            // real line.
            if (line.Type != ChangeType.Imaginary) {
                if (!isFirstLine) {
                    currentUnchangedTextDiffList.Append('\n');
                    currentIndex += 1;
                }
                isFirstLine = false;
            }
            // Lines with sub-pieces are split word by word, so one line can yield several runs.
            // Otherwise the whole line is one piece typed by the line's change type.
            if (line.SubPieces.Count > 0) {
                foreach (var subPiece in line.SubPieces) {
                    var diffType = MapChangeType(subPiece.Type);
                    if (diffType == currentTextDiffType) {
                       if (subPiece.Text is {} piece) {
                            currentUnchangedTextDiffList.Append(piece);
                            currentIndex += piece.Length;
                        }
                    }
                    else {
                        // We have reached a change. Check if data was present in the start to store it in the differences collection.
                        if (currentUnchangedTextDiffList.Length > 0) {
                            var diffObj = new TextDiff {
                                DiffText = currentUnchangedTextDiffList.ToString(),
                                DiffType = currentTextDiffType,
                                FromIndex = fromIndex,
                                DiffTextLength = currentUnchangedTextDiffList.ToString().Length
                            };
                            allTextDifferences.Add(diffObj);
                        }

                        //Start a new diff with the changed data and also update the current change type.
                        currentTextDiffType = diffType;
                        currentUnchangedTextDiffList = new StringBuilder();

                        // The new run starts at the current offset, before its own text is
                        // counted.
                        fromIndex = currentIndex;

                        if (subPiece.Text is {} subPieceNext ) {
                            currentUnchangedTextDiffList.Append(subPieceNext);
                            currentIndex += subPieceNext.Length;
                        }
                    }
                }
            }
            else {
                var diffType = MapChangeType(line.Type);
                if (diffType == currentTextDiffType) {
                    if (line.Text is {} linePiece) {
                        currentUnchangedTextDiffList.Append(linePiece);
                        currentIndex += linePiece.Length;
                    }
                }
                else {
                    // We have reached a change. Check if data was present in the start to store it in the differences collection.
                    if (currentUnchangedTextDiffList.Length > 0) {
                        var diffObj = new TextDiff {
                            DiffText = currentUnchangedTextDiffList.ToString(),
                            DiffType = currentTextDiffType,
                            FromIndex = fromIndex,
                            DiffTextLength = currentUnchangedTextDiffList.ToString().Length
                        };
                        allTextDifferences.Add(diffObj);
                    }

                    //Start a new diff with the changed data and also update the current change type.
                    currentTextDiffType = diffType;
                    currentUnchangedTextDiffList = new StringBuilder();

                    fromIndex = currentIndex;

                    if (line.Text is {} lineNext ) {
                        currentUnchangedTextDiffList.Append(lineNext);
                        currentIndex += lineNext.Length;
                    }
                }
            }
        }

        //Make sure to cover the added/deleted diff instances.
        if (currentUnchangedTextDiffList.Length > 0) {
            var diffObj = new TextDiff {
                DiffText = currentUnchangedTextDiffList.ToString(),
                DiffType = currentTextDiffType,
                FromIndex = fromIndex,
                DiffTextLength = currentUnchangedTextDiffList.ToString().Length
            };
            allTextDifferences.Add(diffObj);
        }

        return allTextDifferences;
    }

    /// <summary>
    /// Everything that is not Unchanged, Imaginary included, counts as Changed.
    /// </summary>
    private static TextDiffType MapChangeType(ChangeType currentChangeType) =>
        currentChangeType == ChangeType.Unchanged ? TextDiffType.Unchanged : TextDiffType.Changed;
}
