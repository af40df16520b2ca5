/*
 * Builds mail subjects, bodies and attachment names from template files in PdfPfad\CONFIG and from
 * per-PDF parameters. LoadBodyFile picks a template by firma and ertragsGruppe and caches the
 * choice between calls. GetBodyType and GetBodyText read that template, and GetBodyLine expands
 * [code] placeholders and {name=value|then|else} conditions through PdfInfo.GetZusatzParameter.
 * When no template exists, the body text from the settings is used.
 */
using System;
using System.Text;
using System.IO;
using WNClassLibrary;
using MHSingleton;
using MAILTypes;

namespace MAILEngine;

public class BodyLoader
{
    private readonly DirectoryInfo baseDir;
    private FileInfo bodyFile;
    private readonly string defaultText;
    private string lastErtragsGruppe;
    private string lastFirma;

    public BodyLoader(EmailSettings settings)
    {
        // The folder is created if it is missing, so the later GetFiles calls cannot fail on a
        // missing directory.
        string baseDirPath = Path.Combine(settings.PdfPfad, "CONFIG");
        baseDir = new DirectoryInfo(baseDirPath);
        if (!baseDir.Exists)
            baseDir.Create();
        defaultText = settings.Body;
    }

    /// <summary>
    /// Empty values become "Default" and "1". For firma 2 and group A the lookup order is A_2.*,
    /// then A.*, then Default_2.*, then Default.*; the first file the directory returns for the
    /// first mask that matches wins. The result tells whether any file was found.
    /// </summary>
    private bool LoadBodyFile(string firma, string ertragsGruppe)
    {
        if (string.IsNullOrEmpty(ertragsGruppe))
            ertragsGruppe = "Default";
        if (string.IsNullOrEmpty(firma))
            firma = "1";

        // The file found last is reused when its name starts with the group and the company
        // suffix, or with the group alone when the company is the same as last time.
        if ((bodyFile != null) && bodyFile.Name.StartsWith(ertragsGruppe + ".") && firma.Equals(lastFirma))
            return true;
        if ((bodyFile != null) && bodyFile.Name.StartsWith(ertragsGruppe + "_" + firma + "."))
            return true;

        // A repeat of the last lookup returns the cached result, including a miss, without
        // scanning the folder again.
        if (ertragsGruppe.Equals(lastErtragsGruppe) && firma.Equals(lastFirma))
            return bodyFile != null;

        bodyFile = null;
        var files = baseDir.GetFiles(ertragsGruppe + "_" + firma + ".*");
        if (files.Length > 0)
            bodyFile = files[0];
        else
        {
            files = baseDir.GetFiles(ertragsGruppe + ".*");
            if (files.Length > 0)
                bodyFile = files[0];
            if (bodyFile == null)
            {
                files = baseDir.GetFiles("Default_" + firma + ".*");
                if (files.Length > 0)
                    bodyFile = files[0];
            }
            if (bodyFile == null)
            {
                files = baseDir.GetFiles("Default.*");
                if (files.Length > 0)
                    bodyFile = files[0];
            }
        }

        lastErtragsGruppe = ertragsGruppe;
        lastFirma = firma;
        return bodyFile != null;
    }

    public BodyType GetBodyType(string firma, string ertragsGruppe)
    {
        if (!LoadBodyFile(firma, ertragsGruppe)) return BodyType.NotAvailable;
        // Only an extension that is exactly ".txt" counts as text. The comparison is
        // case-sensitive, so ".TXT" or ".htm" are treated as HTML.
        if (bodyFile.Extension.Equals(".txt")) return BodyType.Text;
        return BodyType.Html;
    }

    public string GetBodyText(PdfInfo pdfInfo)
    {
        // Without a template the settings body is returned as it is, with no placeholder
        // expansion.
        if (!LoadBodyFile(pdfInfo.Firma, pdfInfo.Ertragsgruppe)) return defaultText;

        // The template's lines are joined with line breaks and then expanded as one string.
        var cont = bodyFile.ReadToList();
        var sb = new StringBuilder();
        foreach (var line in cont)
            sb.AppendLine(line);
        return GetBodyLine(sb.ToString(), pdfInfo);
    }

    public string GetAttachmentName(string settingsAttachmentName, PdfInfo pdfInfo)
    {
        // Precedence is the PDF's Dateiname, then the settings name, then the PDF's file name; the
        // chosen name is expanded like a body line.
        string attachmentName = string.IsNullOrEmpty(settingsAttachmentName) ? pdfInfo.FileInfo.Name : settingsAttachmentName;
        return GetBodyLine(!string.IsNullOrEmpty(pdfInfo.Dateiname) ? pdfInfo.Dateiname : attachmentName, pdfInfo);
    }

    public string GetSubjectText(string settingsSubject, PdfInfo pdfInfo)
    {
        // A subject without "[" is used literally, with a space and the PDF's Filename appended.
        // With placeholders, the PDF's own Betreff, if set, replaces the settings subject as the
        // template.
        if (!settingsSubject.Contains("[")) return settingsSubject + " " + pdfInfo.Filename;
        if (!string.IsNullOrEmpty(pdfInfo.Betreff)) return GetBodyLine(pdfInfo.Betreff, pdfInfo);
        return GetBodyLine(settingsSubject, pdfInfo);
    }

    /// <summary>
    /// Conditions are handled first whenever a "{" appears anywhere in the line. Otherwise the
    /// first [code] is replaced by its parameter value and the result is expanded again, so "Nr [A]
    /// / [B]" resolves A and then B. If the first "]" comes before the first "[", as in "a]b[c",
    /// the line is returned unchanged.
    /// </summary>
    public string GetBodyLine(string line, PdfInfo pdfInfo)
    {
        if (line.Contains("{"))
            return GetLineCondition(line, pdfInfo);
        if (!line.Contains("[")) return line;
        int sp = line.IndexOf("[", StringComparison.Ordinal);
        int ep = line.IndexOf("]", StringComparison.Ordinal);
        if (ep > sp)
        {
            string code = line.Substring(sp + 1, ep - sp - 1);
            return GetBodyLine(line.Substring(0, sp) + pdfInfo.GetZusatzParameter(code) +
               line.Substring(ep + 1), pdfInfo);
        }
        return line;
    }

    private string GetLineCondition(string line, PdfInfo pdfInfo)
    {
        int sp = line.IndexOf("{", StringComparison.Ordinal);
        // The closing brace is the first "}" after the opening one, so braces cannot be nested.
        int ep = line.IndexOf("}", sp, StringComparison.Ordinal);
        if (ep > sp)
        {
            // For "{Land=DE|Hallo|Hello}" the terms are "Land=DE", "Hallo" and "Hello".
            string[] terms = line.Substring(sp + 1, ep - sp - 1).Split('|');
            // The format is {name=value|then|else}. With fewer than two terms the braces are kept
            // as text and only the text around them is expanded.
            if (terms.Length < 2)
                return GetBodyLine(line.Substring(0, sp), pdfInfo) + line.Substring(sp, ep - sp + 1) +
                   GetBodyLine(line.Substring(ep + 1), pdfInfo);

            string sign = "=";
            string[] var = null;
            // Operators are tried in this order and the first one that splits terms[0] wins, so
            // "a=b>c" is compared with "=". Only var[1] is used as the value, so "a=b=c" compares
            // a against b.
            for (int i = 0; i <= 4; i++)
            {
                switch (i)
                {
                    case 0:
                        sign = "=";
                        break;
                    case 1:
                        sign = ">";
                        break;
                    case 2:
                        sign = "<";
                        break;
                    case 3:
                        sign = "&gt;";
                        break;
                    case 4:
                        sign = "&lt;";
                        break;
                }
                var = terms[0].Split(new string[] { sign }, StringSplitOptions.None);
                if (var.Length > 1) break;
            }
            if (var == null || var.Length < 2)
                return GetBodyLine(line.Substring(0, sp), pdfInfo) + line.Substring(sp, ep - sp + 1) +
                   GetBodyLine(line.Substring(ep + 1), pdfInfo);
            if (CheckCondition(pdfInfo.GetZusatzParameter(var[0]), var[1], sign))
                return GetBodyLine(line.Substring(0, sp) + GetBodyLine(terms[1], pdfInfo) +
                   line.Substring(ep + 1), pdfInfo);
            // A false condition uses the third term, or nothing when there is none. The rebuilt
            // line is expanded again, so later conditions on the same line are handled as well.
            return GetBodyLine(line.Substring(0, sp) + GetBodyLine(terms.Length > 2 ? terms[2] : "", pdfInfo) +
               line.Substring(ep + 1), pdfInfo);
        }
        return line;
    }

    private bool CheckCondition(string sx1, string sx2, string sign)
    {
        // ">" and "&gt;" mean starts-with, "<" and "&lt;" mean contains. All checks are
        // case-sensitive. The escaped forms let a condition sit inside HTML text.
        switch (sign)
        {
            case "=":
                return sx1 == sx2;
            case ">":
                return sx1.StartsWith(sx2);
            case "<":
                return sx1.Contains(sx2);
            case "&gt;":
                return sx1.StartsWith(sx2);
            case "&lt;":
                return sx1.Contains(sx2);
        }

        return false;
    }

    public enum BodyType { NotAvailable, Text, Html }
}
