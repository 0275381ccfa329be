/*
 * Checks WinForms controls against one chosen rule per call (non-blank text, a length cap, or
 * spelling against the es-dictionary Hunspell files) and gathers the outcome in an
 * OperationResult. Each failing control gets a tinted background and adds its name, or each
 * misspelled word with suggestions, to the message, so one result reports every failure in the
 * list. A separate helper filters key presses so a text box rejects letters, symbols, spaces and
 * punctuation.
 */
using DrariLix.Models;
using NHunspell;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DrariLix.Utilities
{
    public class ValidControlsUtility
    {
        public enum CheckIf
        {
            IS_NOT_NULL_OR_WHITE_SPACE,
            IS_LESS_OR_EQUAL_TO_MAX_LENGTH,
            IS_CORRECT_SPELLING
        }

        /// <summary>
        /// Success is set before the loop and only ever cleared, so one failing control fails the
        /// whole call while the loop still checks and tints the rest. A null list returns the
        /// result untouched.
        /// </summary>
        public OperationResult ValidateControl(CheckIf checkIf, params Control[] list)
        {
            var result = new OperationResult();

            if (list != null)
            {
                result.IsSuccessful = true;
                for (int i = 0; i < list.Length; i++)
                {
                    if (checkIf == CheckIf.IS_NOT_NULL_OR_WHITE_SPACE)
                    {
                        if (string.IsNullOrWhiteSpace(list[i].Text))
                        {
                            result.IsSuccessful = false;

                            // Each failure appends the control's Name and a newline, so two blank
                            // controls give both names on separate lines.
                            result.Message += string.Format("{0}\n", list[i].Name);

                            list[i].BackColor = Color.FromArgb(255, 255, 224);
                        }
                    }
                    else if (checkIf == CheckIf.IS_LESS_OR_EQUAL_TO_MAX_LENGTH)
                    {
                        // The cap is fixed at 35 characters: 35 passes, 36 fails.
                        if (list[i].Text.Length > 35)
                        {
                            result.IsSuccessful = false;

                            result.Message += string.Format("{0}\n", list[i].Name);
                            list[i].BackColor = Color.FromArgb(255, 255, 224);
                        }
                    }
                    else if (checkIf == CheckIf.IS_CORRECT_SPELLING)
                    {
                        // Dictionary paths are built from the process's current working directory,
                        // and the .aff/.dic pair is opened again for every control checked.
                        var currentDirectory = Directory.GetCurrentDirectory();

                        // Any exception from loading or checking is swallowed, leaving the result
                        // as it stood for that control.
                        try
                        {
                            using (Hunspell hunspell = new Hunspell(
                                string.Format("{0}{1}", currentDirectory, @"/Resources/Files/es-dictionary.aff"),
                                string.Format("{0}{1}", currentDirectory, @"/Resources/Files/es-dictionary.dic")))
                            {
                                // Splits on single spaces only, so punctuation attached to a word
                                // stays part of it.
                                var words = list[i].Text.Split(' ');
                                foreach (var word in words)
                                {
                                    // Words holding a period, parenthesis, '#' or any digit are
                                    // never looked up, e.g. "3D" or "fin." always pass.
                                    if (!word.Contains(".") && !word.Contains("(") && !word.Contains(")") && !word.Contains("#") && !word.Any(char.IsDigit) && !hunspell.Spell(word))
                                    {
                                        result.IsSuccessful = false;

                                        List<string> suggestions = hunspell.Suggest(word);
                                        // Each line reads word => suggestion1/suggestion2; a word
                                        // with no suggestions ends in "=> ".
                                        result.Message += string.Format("{0} => {1}\n", word, string.Join("/", suggestions.ToArray()));
                                        
                                        // Spelling failures use a different tint from the blank
                                        // and length checks.
                                        list[i].BackColor = Color.FromArgb(255, 252, 252);
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    else
                    {
                        // An enum value outside the three defined ones fails without adding a
                        // message.
                        result.IsSuccessful = false;
                    }
                }
            }

            return result;
        }

        public void AllowOnlyNumbers(KeyPressEventArgs e)
        {
            // Setting Handled discards the character; digits and control keys such as Backspace
            // fall in none of these categories and still reach the control.
            if (char.IsLetter(e.KeyChar) || char.IsSymbol(e.KeyChar) || char.IsWhiteSpace(e.KeyChar) || 
                char.IsPunctuation(e.KeyChar))
            {
                e.Handled = true;    
            }
        }
    }
}
