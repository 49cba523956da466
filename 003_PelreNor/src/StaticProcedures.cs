/*
 * Wraps MessageBox.Show so that boxes shown through it take StaticData.NameProgramm as their
 * caption, with an OK button and no icon unless the caller passes others.
 */
using LibrarySYRETIA.Classes;
using PelreNor.Properties;
using libObjects;
using System;
using System.Windows.Forms;

public static class StaticProcedures
{
    public static void MessageBoxShow(String text, MessageBoxButtons buttons = MessageBoxButtons.OK, MessageBoxIcon icon = MessageBoxIcon.None)
    {
        MessageBox.Show(text, StaticData.NameProgramm, buttons, icon);
    }
}
