/*
 * Registers the component's class factories, then opens the colour and gradient dialogs in turn
 * and prints whether each was confirmed.
 */
using System;
using AColorPickerAX;
using AColorPickerAX.StandIn;

static class Program {
    static void Main() {
        StandInComponent.Register();
        AColorDialog colorDialog = new AColorDialog();
        Console.WriteLine("Color dialog: " + colorDialog.Execute());
        AGradientDialog gradientDialog = new AGradientDialog();
        Console.WriteLine("Gradient dialog: " + gradientDialog.Execute());
    }
}
