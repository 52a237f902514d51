namespace SelneRia {
}
