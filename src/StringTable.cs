// The program's text: one member per name the code calls, each returning a plain value.
namespace App.Strings
{
    /// <summary>
    /// Every member returns a constant. Members that return the same text, such as the several ","
    /// members, are separate, so changing one leaves the other callers unaffected.
    /// </summary>
    internal static class StringTable
    {
        internal static string EmptyText() { return ""; }
        internal static string ZeroText() { return "0"; }
        internal static string PathSeparator() { return "/"; }
        internal static string DomainSeparator() { return "."; }
        internal static string ExtensionDot() { return "."; }
        internal static string LineBreak() { return "\r\n"; }
        internal static string CsvSeparator() { return ","; }
        internal static string ItemSeparator() { return ","; }
        internal static string aim() { return ""; }
        internal static string alk() { return ","; }
        internal static string all() { return " "; }
        internal static string anc() { return ","; }
        internal static string ane() { return ";"; }
        internal static string anf() { return "\r\n"; }
        internal static string ang() { return "\n"; }
        internal static string KeywordTabName() { return "searchTab"; }
        internal static string UrlListTabName() { return "urlTab"; }
        /// <summary>
        /// The doubled backslashes are C# escapes. This is a subkey of SettingsKeyPath, opened
        /// under HKEY_CURRENT_USER by its callers.
        /// </summary>
        internal static string EnginesKeyPath() { return "Software\\Keywords\\Engines"; }
        internal static string QueryPrefixValue() { return "Prefix"; }
        internal static string QuerySuffixValue1() { return "Suffix1"; }
        internal static string QuerySuffixValue2() { return "Suffix2"; }
        internal static string QuerySuffixValue3() { return "Suffix3"; }
        internal static string QuerySuffixValue4() { return "Suffix4"; }
        internal static string QuerySuffixValue5() { return "Suffix5"; }
        internal static string UrlSchemePattern() { return "^https?://"; }
        internal static string HostPattern() { return "https?://[^/]+"; }
        internal static string HostPrefixPattern() { return "https?://(www\\.)?"; }
        /// <summary>
        /// Group 1 is the quoted href value, cut at the closing quote or at '#'. Spaces around '='
        /// are allowed. Example: href = '/a.html#top' gives "/a.html". Unquoted values and empty
        /// values do not match.
        /// </summary>
        internal static string LinkPattern() { return "href\\s*=\\s*[\"']([^\"'#]+)"; }
        /// <summary>
        /// Each suffix is lower case and carries its leading dot.
        /// </summary>
        internal static string DomainSuffix1() { return ".com"; }
        internal static string DomainSuffix2() { return ".net"; }
        internal static string DomainSuffix3() { return ".org"; }
        internal static string DomainSuffix4() { return ".info"; }
        internal static string DomainSuffix5() { return ".biz"; }
        internal static string DomainSuffix6() { return ".us"; }
        internal static string DomainSuffix7() { return ".uk"; }
        internal static string DomainSuffix8() { return ".ca"; }
        internal static string DomainSuffix9() { return ".au"; }
        internal static string DomainSuffix10() { return ".de"; }
        internal static string DomainSuffix11() { return ".fr"; }
        internal static string DomainSuffix12() { return ".it"; }
        internal static string DomainSuffix13() { return ".es"; }
        internal static string DomainSuffix14() { return ".nl"; }
        internal static string DomainSuffix15() { return ".be"; }
        internal static string DomainSuffix16() { return ".ch"; }
        internal static string DomainSuffix17() { return ".at"; }
        internal static string DomainSuffix18() { return ".se"; }
        internal static string DomainSuffix19() { return ".no"; }
        internal static string DomainSuffix20() { return ".dk"; }
        internal static string DomainSuffix21() { return ".fi"; }
        internal static string DomainSuffix22() { return ".ie"; }
        internal static string DomainSuffix23() { return ".nz"; }
        internal static string DomainSuffix24() { return ".in"; }
        internal static string DomainSuffix25() { return ".jp"; }
        internal static string DomainSuffix26() { return ".cn"; }
        internal static string DomainSuffix27() { return ".br"; }
        internal static string DomainSuffix28() { return ".mx"; }
        internal static string DomainSuffix29() { return ".ru"; }
        internal static string DomainSuffix30() { return ".pl"; }
        internal static string DomainSuffix31() { return ".za"; }
        internal static string DomainSuffix32() { return ".edu"; }
        internal static string DomainSuffix33() { return ".gov"; }
        internal static string DomainSuffix34() { return ".co"; }
        internal static string DomainSuffix35() { return ".io"; }
        internal static string DomainSuffix36() { return ".eu"; }
        internal static string DomainSuffix37() { return ".me"; }
        internal static string DomainSuffix38() { return ".tv"; }
        internal static string DomainSuffix39() { return ".cc"; }
        internal static string DomainSuffix40() { return ".ws"; }
        internal static string DomainSuffix41() { return ".mobi"; }
        internal static string DomainSuffix42() { return ".name"; }
        internal static string DomainSuffix43() { return ".pro"; }
        internal static string DomainSuffix44() { return ".asia"; }
        /// <summary>
        /// example.com is a domain reserved for documentation and examples.
        /// </summary>
        internal static string ConnectionCheckUrl() { return "http://www.example.com/"; }
        internal static string TrustedListName() { return "trusted.txt"; }
        internal static string IgnoredListName() { return "ignored.txt"; }
        /// <summary>
        /// "$this.Icon" is the resource key Windows Forms uses for a form's icon; both members
        /// return it.
        /// </summary>
        internal static string IconResourceKey() { return "$this.Icon"; }
        internal static string amz() { return "$this.Icon"; }
        internal static string SourceCodeExtension() { return ".dat"; }
        internal static string TextExtension() { return ".txt"; }
        /// <summary>
        /// These are digit strings, compared as text, and are not parsed as numbers.
        /// </summary>
        internal static string NumberStartFirst() { return "800"; }
        internal static string NumberStartSecond() { return "888"; }
        internal static string NumberStartThird() { return "877"; }
        internal static string NumberPrefix() { return "1-"; }
        internal static string PrefixFileMarker() { return "toll"; }
        /// <summary>
        /// These are appended to a file name, so each result file differs from the others by its
        /// suffix only.
        /// </summary>
        internal static string PageResultSuffix() { return "_pages"; }
        internal static string DepthLowResultSuffix() { return "_numbers"; }
        internal static string TitleFileSuffix() { return "_titles"; }
        internal static string ajb() { return "Tahoma"; }
        internal static string ajk() { return "Verdana"; }
        internal static string ano() { return "Segoe UI"; }
        internal static string DialogFontName() { return "Verdana"; }
        internal static string FormFontName() { return "Segoe UI"; }
        internal static string anh() { return "okButton"; }
        internal static string amq() { return "OK"; }
        internal static string alq() { return "firstGroupBox"; }
        internal static string ani() { return "Blocked words"; }
        internal static string anj() { return "reservedTextBox"; }
        internal static string amr() { return "modeGroupBox"; }
        internal static string ank() { return "Required words"; }
        internal static string anl() { return "queuedTextBox"; }
        internal static string anm() { return "cancelButton"; }
        internal static string amo() { return "Cancel"; }
        internal static string ako() { return "headerPanel"; }
        internal static string ajh() { return "noteLabel"; }
        internal static string ann() { return "Words that keep links out of a scan, or let them in"; }
        internal static string anp() { return "ListEditorDialog"; }
        internal static string anq() { return "Link filters"; }
        internal static string alm() { return "All"; }
        internal static string aln() { return "Any"; }
        internal static string alo() { return "Exact"; }
        internal static string alp() { return "Separate entries with commas"; }
        internal static string alr() { return "Skip when it contains"; }
        internal static string als() { return "fourthLabel"; }
        internal static string alt() { return "Number:"; }
        internal static string aju() { return "thirdLabel"; }
        internal static string alu() { return "Domain:"; }
        internal static string alv() { return "secondLabel"; }
        internal static string alw() { return "Page text:"; }
        internal static string alx() { return "firstLabel"; }
        internal static string aly() { return "Page title:"; }
        internal static string alz() { return "fourthTextBox"; }
        internal static string ama() { return "thirdTextBox"; }
        internal static string amb() { return "secondTextBox"; }
        internal static string amc() { return "firstTextBox"; }
        internal static string amd() { return "secondGroupBox"; }
        internal static string ame() { return "Keep only when it contains"; }
        internal static string amf() { return "eighthLabel"; }
        internal static string amg() { return "seventhLabel"; }
        internal static string amh() { return "sixthLabel"; }
        internal static string ami() { return "fifthLabel"; }
        internal static string amj() { return "eighthTextBox"; }
        internal static string amk() { return "seventhTextBox"; }
        internal static string aml() { return "sixthTextBox"; }
        internal static string amm() { return "fifthTextBox"; }
        internal static string amn() { return "cancelButton"; }
        internal static string amp() { return "okButton"; }
        internal static string ams() { return "Match"; }
        internal static string amt() { return "firstModeRadioButton"; }
        internal static string amu() { return "All"; }
        internal static string amv() { return "thirdModeRadioButton"; }
        internal static string amw() { return "Exact"; }
        internal static string amx() { return "secondModeRadioButton"; }
        internal static string amy() { return "Any of the words"; }
        internal static string ana() { return "EntryEditorDialog"; }
        internal static string anb() { return "Entry filters"; }
        internal static string CancelButtonName() { return "cancelButton"; }
        internal static string CancelText() { return "Cancel"; }
        internal static string CancelToolTip() { return "Close without saving"; }
        internal static string CsvOptionName() { return "csvOption"; }
        internal static string CsvOptionText() { return "CSV (number, title)"; }
        internal static string ExportDialogName() { return "ExportDialog"; }
        internal static string ExportDialogTitle() { return "Export"; }
        internal static string FirstGroupName() { return "phoneGroup"; }
        internal static string SecondGroupName() { return "formatGroup"; }
        internal static string FormatGroupText() { return "File layout"; }
        internal static string ItcTextOptionName() { return "itcTextOption"; }
        internal static string ItcTextOptionText() { return "Text, one number a line"; }
        internal static string OkButtonName() { return "okButton"; }
        internal static string OkText() { return "OK"; }
        internal static string PhoneGroupText() { return "Number format"; }
        internal static string RegisterPromptMessage() { return "Saving needs an activated copy. Activate now?"; }
        internal static string RegisterPromptTitle() { return "Activation"; }
        internal static string SaveFailedMessage() { return "The file could not be saved."; }
        internal static string SaveFailedTitle() { return "Save failed"; }
        internal static string SaveSucceededMessage() { return "The file was saved."; }
        internal static string SaveToolTip() { return "Save the results"; }
        internal static string SeTextOptionName() { return "seTextOption"; }
        internal static string SeTextOptionText() { return "Text, numbers on one line"; }
        /// <summary>
        /// The file dialog filter format is "description|pattern". A '|' inside the description
        /// would break the pairing.
        /// </summary>
        internal static string SourceCodeFilter() { return "Data files (*.dat)|*.dat"; }
        internal static string SourceCodeOptionName() { return "sourceCodeOption"; }
        internal static string SourceCodeOptionText() { return "Data file, one number a line"; }
        internal static string TextAndTitleOptionName() { return "textAndTitleOption"; }
        internal static string TextAndTitleOptionText() { return "Text and titles (two files)"; }
        internal static string TextFilter() { return "Text files (*.txt)|*.txt"; }
        internal static string TextOptionName() { return "textOption"; }
        internal static string TextOptionText() { return "Text"; }
        internal static string AlreadyRunningMessage() { return "The program is already running."; }
        internal static string StartupErrorTitle() { return "Start-up error"; }
        internal static string StartupFailedMessage() { return "The program could not start."; }
        internal static string StartupFailedTitle() { return "Start-up failed"; }
        internal static string ClearResultsPrompt() { return "Clear the earlier results?"; }
        internal static string ClearResultsTitle() { return "Clear results"; }
        internal static string CompactColumnTitle() { return "Title"; }
        internal static string FullColumnTitle() { return "Page title"; }
        internal static string ExitPrompt() { return "Do you want to exit?"; }
        internal static string ExitTitle() { return "Exit"; }
        internal static string NoConnectionMessage() { return "No connection to the Internet."; }
        internal static string NoConnectionTitle() { return "No connection"; }
        internal static string NoEngineMessage() { return "Check at least one search engine."; }
        internal static string NoEngineTitle() { return "No search engine"; }
        internal static string NoKeywordMessage() { return "Enter at least one keyword."; }
        internal static string NoKeywordTitle() { return "No keyword"; }
        internal static string NoUrlsMessage() { return "Import a list of addresses first."; }
        internal static string NoUrlsTitle() { return "No addresses"; }
        internal static string StoppingMessage() { return "The scan is stopping; the program closes when it has."; }
        internal static string StoppingTitle() { return "Stopping"; }
        /// <summary>
        /// Relative to HKEY_CURRENT_USER in every caller shown. The engines key lies under it.
        /// </summary>
        internal static string SettingsKeyPath() { return "Software\\Keywords"; }
        /// <summary>
        /// A header line only has to end with this text, and the match is case-sensitive. Anything
        /// before it on the line is ignored.
        /// </summary>
        internal static string TagSectionSuffix() { return "TagsUpdater:"; }
        /// <summary>
        /// Must be the whole line, with nothing before or after it.
        /// </summary>
        internal static string TagsEndMarker() { return "End:"; }
        internal static string ActivationRefusedMessage() { return "This copy could not be activated."; }
        internal static string MainFormTitle() { return "Keywords"; }
        internal static string BusyMessage() { return "A scan is already running."; }
        internal static string BusyTitle() { return "Busy"; }
        internal static string StartButtonText() { return "Start"; }
        internal static string StopButtonText() { return "Stop"; }
        internal static string PagesDoneToolTip() { return "Pages done"; }
        internal static string LinksFoundToolTip() { return "Links found"; }
        internal static string NumbersFoundToolTip() { return "Numbers found"; }
        internal static string PagesWithNumbersToolTip() { return "Pages with numbers"; }
        internal static string KeywordTabText() { return "Keywords"; }
        internal static string EnginesColumnTitle() { return "Search engines"; }
        internal static string WorkersLabelText() { return "Workers:"; }
        internal static string UrlListTabText() { return "Address list"; }
        internal static string AddressColumnTitle() { return "Address"; }
        internal static string BrowseButtonText() { return "Import..."; }
        internal static string EachSiteText() { return "Each site"; }
        internal static string ListedPagesText() { return "Listed pages only"; }
        internal static string ResultsTabText() { return "Pages"; }
        internal static string RowColumnTitle() { return "#"; }
        internal static string NumbersColumnTitle() { return "Numbers"; }
        internal static string NumbersTabText() { return "Numbers"; }
        internal static string NumberColumnTitle() { return "Number"; }
        internal static string SourceColumnTitle() { return "Source"; }
        internal static string CategoryColumnTitle() { return "Type"; }
        internal static string StatusColumnTitle() { return "Status"; }
        internal static string CompactViewText() { return "Compact view"; }
        internal static string DomainColumnTitle() { return "Domain"; }
        /// <summary>
        /// Group 1 is the title text. The lazy match stops at the first "&lt;/title&gt;". Without
        /// RegexOptions.Singleline, '.' does not cross a line break, so a title split over lines
        /// does not match.
        /// </summary>
        internal static string TitlePattern() { return "<title[^>]*>(.*?)</title>"; }
        /// <summary>
        /// Tags are replaced by TagReplacement, a space, rather than removed, so "a&lt;b&gt;c"
        /// becomes "a c" and words on either side stay apart.
        /// </summary>
        internal static string TagPattern() { return "<[^>]*>"; }
        internal static string TagReplacement() { return " "; }
        internal static string PhoneCategory() { return "Phone"; }
        internal static string FaxCategory() { return "Fax"; }
        /// <summary>
        /// \G anchors the match where the search starts. Up to four characters that are not
        /// letters, digits, '_', '+' or '(' may come first. The number must start with a digit
        /// after an optional '+' and '(', and must end on a digit. Example: ": +1 (617) 555-0143."
        /// gives "+1 (617) 555-0143", without the final '.'. Text beginning "ex 555..." fails,
        /// because a letter follows at once.
        /// </summary>
        internal static string NumberPattern() { return "\\G[^\\w+(]{0,4}(\\+?\\(?\\d[\\d ().\\-+]*\\d)"; }
        internal static string PageLoadedStatus() { return "OK"; }
        internal static string PageFailedStatus() { return "Failed"; }
    }
}
